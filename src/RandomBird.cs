/*
 * Plays birdsound at volume 0.2 after a random 10 to 19 second delay, then calls Start again to
 * repeat with a new delay.
 */
using UnityEngine;
using System.Collections;

public class RandomBird : MonoBehaviour {

public AudioClip birdsound;
public int randomsoundbird;

void Start () {

    randomsoundbird = Random.Range(10, 20);
    StartCoroutine("birdsoundwait");
    
    
}
void Update () {
    
}
IEnumerator birdsoundwait(){ 
   yield return new WaitForSeconds(randomsoundbird);
   audio.PlayOneShot(birdsound,0.2f);
   Start();
}
}
