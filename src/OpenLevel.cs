/*
 * Freezes time and shows the ruka hint objects until the first mouse press or tap, which hides
 * them and resumes time only once.
 */
using UnityEngine;

public class OpenLevel : MonoBehaviour {

public pausescript pausescript;
public GameObject ruka;
public GameObject ruka2;
public bool startpause;
public bool completestart;
public AudioClip chick;
void Start ()
 {
  ruka.SetActive(true);
  ruka2.SetActive(true);
  Time.timeScale = 0;
 }
void Update () {
    // This copies pausescript.pause into startpause every frame.
    this.pausescript = gameObject.GetComponent<pausescript>();
    startpause = this.pausescript.pause;
if(!completestart && Input.GetKeyDown(KeyCode.Mouse0))
{
   ruka.SetActive(false);
   ruka2.SetActive(false);
  Time.timeScale = 1;
  completestart = true;

 }
}
}
