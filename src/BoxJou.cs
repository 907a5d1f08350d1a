/*
 * Draws two large, captionless buttons in the bottom corners: the left one sets vlevo and the
 * right one sets vpravo on the MobileControll of otherGameObject.
 */
using UnityEngine;

public class BoxJou : MonoBehaviour {

private MobileControll anotherScript;
public GameObject otherGameObject;
public GUISkin joy;
void Start () {


}
 
void OnGUI()
{
    GUI.skin = joy;
    if (GUI.Button(new Rect (5, Screen.height-305, 500, 300),""))
    {
       anotherScript = otherGameObject.GetComponent<MobileControll>();
       anotherScript.vlevo = true;
    }
    
    // The x offset of 505 mirrors the left button: a 5-pixel margin plus the 500-pixel width.
    if(GUI.Button(new Rect (Screen.width-505, Screen.height-305, 500, 300),""))
    {
       anotherScript = otherGameObject.GetComponent<MobileControll>();
       anotherScript.vpravo = true;
    }
}
}
