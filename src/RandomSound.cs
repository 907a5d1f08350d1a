/*
 * Start rolls a 10 to 14 second delay. SheepRandom then plays one of the first two sheepsoundmore
 * clips and calls Start again to loop.
 */
using UnityEngine;
using System.Collections;

public class RandomSound : MonoBehaviour {

public int randomnumber;
public int sheeprandomnum;
public float timer = 0;
public AudioClip clip;
private moveplayer deathsound;
public GameObject deathplayer;
public bool soundafterdeath;
public AudioClip smash;
public AudioClip sheepd;
public AudioClip[] sheepsoundmore;
void Start () { 

sheeprandomnum = Random.Range(10, 15);
StartCoroutine("SheepRandom");

    
}
void Update () {
    // Both clips are triggered again on every frame while soundafterdeath stays true.
    if(soundafterdeath)
    {
       audio.PlayOneShot(sheepd);
       audio.PlayOneShot(smash);}}
void AudioStart(){
     audio.PlayOneShot(clip);}    
    IEnumerator AudioNum()
    {
     yield return new WaitForSeconds(randomnumber); 
      audio.PlayOneShot(clip, 0.2f); Start();}
IEnumerator SheepRandom()
{
 yield return new WaitForSeconds(sheeprandomnum);    
 // Random.Range(0, 2) yields 0 or 1, so sheepsoundmore needs at least two clips.
 audio.PlayOneShot(sheepsoundmore[Random.Range(0, 2)], 0.2f); Start();
}    
}
