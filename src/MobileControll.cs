/*
 * Moves the object sideways in timed steps. When idle, vlevo starts a left move and vpravo a right
 * move. Each move plays skrip, records startingX and slides at OneMove units per second until x
 * passes startingX by MaxDistance.
 */
using UnityEngine;

public class MobileControll : MonoBehaviour {

 public float MaxDistance = 10;
 public bool Movement;
 public bool Movement2;
 private float OneMove = 4;
 private float startingX;
 public bool vlevo;
 public bool vpravo;
 public GameObject AnimObject;
 public AnimationClip Anim;
 public AudioClip skrip;


 void Update () {

  if (!Movement)
  {
   // When both flags are set while idle, the left move wins because it clears vpravo first.
   if(vlevo)
   {
    audio.PlayOneShot(skrip, 0.1f);
    vpravo = false;
    Movement = true;
    Movement2 = false;
    startingX = gameObject.transform.position.x;
   }
  }

  else
  {
   // While moving left, this test always holds, so motion continues until x falls below startingX
   // minus 10. At 4 units per second that takes about 2.5 seconds.
   if(startingX + MaxDistance > gameObject.transform.position.x)
   {
    gameObject.transform.position -= new Vector3(OneMove*Time.deltaTime,0,0);
   }
   if(startingX - MaxDistance > gameObject.transform.position.x)
   {
    Movement = false;
    vlevo = false;
   }
  }

  if(!Movement2)
  {
   if(vpravo)
   {
    audio.PlayOneShot(skrip, 0.1f);
    // A right move cancels any left move and rebases startingX.
    Movement2 = true;
    Movement = false;
    vlevo = false;
    startingX = gameObject.transform.position.x;
   }
  }
  else
  {
   if(startingX + MaxDistance > gameObject.transform.position.x)
   {
    gameObject.transform.position += new Vector3(OneMove*Time.deltaTime,0,0);
   }
   if(startingX + MaxDistance < gameObject.transform.position.x)
   {
    Movement2 = false;
    vpravo = false;
   }
  }
 }
}
