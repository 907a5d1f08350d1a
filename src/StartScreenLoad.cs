/*
 * Draws logotext full-screen while logoactive is set. Every frame Update starts a loadlevel
 * coroutine that loads scene "1" after two seconds.
 */
using UnityEngine;
using System.Collections;

public class StartScreenLoad : MonoBehaviour {

void Start () {

}
public Texture logotext;
public bool logoactive = true;

void OnGUI () {
if(logoactive){
GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), logotext);

}
}

void Update () {

 StartCoroutine("loadlevel");

}
IEnumerator loadlevel()
{
    yield return new WaitForSeconds(2);
 Application.LoadLevel("1");
}
}
