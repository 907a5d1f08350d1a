/*
 * As soon as it starts, this object plays the smash, sheepd and fail clips together, overlapping.
 */
using UnityEngine;

public class deathsound : MonoBehaviour {

public AudioClip smash;
public AudioClip sheepd;
public AudioClip fail;

void Start () {
  audio.PlayOneShot(smash);
 audio.PlayOneShot(sheepd);
 audio.PlayOneShot(fail);

}

void Update () {

}
}
