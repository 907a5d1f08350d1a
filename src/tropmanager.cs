/*
 * Keeps a play-time total in the "troptime" preference across sessions. At start it sets two flags
 * from that time and the best score stored under "top".
 */
using UnityEngine;

public class tropmanager : MonoBehaviour {

public float currenttime;
public float timefinish;
public bool tropmonetka;
public bool tropscore;
public int allscore;
private PlayerScore scorescript;
public GameObject scoregameobject;
void Trop (){
 // Example: 12 seconds with a best of 60 sets tropmonetka, while tropscore needs a best above 500.
 if(currenttime > 10 && allscore > 50)
 {
  tropmonetka = true;
 }
 
 if(allscore > 500)
 {
  tropscore = true;
 }
}
void Start () {

 allscore = PlayerPrefs.GetInt("top");
 currenttime = PlayerPrefs.GetFloat("troptime");
 Trop();
}

void Update () {
 currenttime += Time.deltaTime;
 // The total is saved every frame, but the flags are only checked again on the next Start.
 PlayerPrefs.SetFloat("troptime",currenttime);
}
}
