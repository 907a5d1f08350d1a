/*
 * Tapping this collider sets vpravo on otherGameObject's MobileControll, starting a rightward
 * move.
 */
using UnityEngine;

public class RightJoustick : MonoBehaviour {

private MobileControll anotherScript;
public GameObject otherGameObject;

void Start () {

}
 
void OnMouseDown()
{
    anotherScript = otherGameObject.GetComponent<MobileControll>();
    anotherScript.vpravo = true;
}
}
