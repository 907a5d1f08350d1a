/*
 * Tapping this collider sets vlevo on otherGameObject's MobileControll, starting a leftward move.
 */
using UnityEngine;

public class LeftJoustick : MonoBehaviour {

private MobileControll anotherScript;
public GameObject otherGameObject;
void Start () {

}
 
void OnMouseDown()
{
    anotherScript = otherGameObject.GetComponent<MobileControll>();
    anotherScript.vlevo = true;
}
}
