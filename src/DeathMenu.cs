/*
 * Shows the game-over panel once afteract is set. While activetablo is set, Update keeps starting
 * startafter, which sets afteract and showad after two seconds. Update then shows an interstitial
 * once the ad reports loaded. OnGUI freezes time, reads the score from PlayerScore and the best
 * from the "top" preference, and draws the score, best and status. Its play button loads scene
 * "1".
 */
using UnityEngine;
using System.Collections;

public class DeathMenu : MonoBehaviour {

public bool activetablo = true;
public GameObject adobjt;
private AdmobVNTIS_Interstitial adscriptt;
public bool readyad;
public bool showad;
public GUISkin gameover;
public GUISkin mainlabel;
public GUISkin scoreg;
public GUISkin scoretop;
public GUISkin status;
public GUISkin topgo;
public GUISkin youscoreg;
public GUISkin playg;
public GUISkin youstatus;
public GUISkin newtopskin;

private PlayerScore scorescrp;
public GameObject managerobject;

public int zmka;
public bool afteract;

public string playerstatus;
public bool newrecord;
public bool guirecord;
public int bestscore;
public int gameoverscore;
void Start () {

}
void OnGUI()
{
 if(afteract){
  Time.timeScale = 0;
  scorescrp = managerobject.GetComponent<PlayerScore>();
  gameoverscore = scorescrp.youscore;
  bestscore = PlayerPrefs.GetInt("top");
  // A score equal to the stored best counts as a new record. Nothing here resets newrecord, and
  // Update copies it into guirecord, which turns on the NEW! label.
  if(gameoverscore == bestscore)
   {
    newrecord = true;
   }
  // Both values are capped at 9999999 for display after the record check, so the comparison uses
  // the uncapped numbers.
  if(bestscore > 9999999)
  {
  bestscore = 9999999;
  }
 if(gameoverscore > 9999999)
  {
   gameoverscore = 9999999;
  }
  PlayerStatus();
   
  GUI.skin = mainlabel;
  GUI.Box(new Rect(Screen.width/2-230, Screen.height/2-130, 460, 260), "");
  
  GUI.skin = gameover;
  GUI.Label(new Rect(Screen.width/2-50, Screen.height/2-200, 300, 300), "Game Over");
  
  GUI.skin = scoreg;
  GUI.Label(new Rect(Screen.width/2-50, Screen.height/2-200, 300, 300), "Score");
  
  GUI.skin = scoretop;
  GUI.Label(new Rect(Screen.width/2-50, Screen.height/2-200, 300, 300), "Best");
  
  GUI.skin = status;
  GUI.Label(new Rect(Screen.width/2, Screen.height/2, 100, 100), "----- Status ----- ");
  
 if(guirecord){
  GUI.skin = newtopskin;
  GUI.Label(new Rect(Screen.width/2, Screen.height/2, 100, 100), "NEW!");
  }
  
  GUI.skin = youstatus;
  GUI.Label(new Rect(Screen.width/2-50, Screen.height/2-50, 100, 100), ""+playerstatus);
  
  GUI.skin = topgo;
  GUI.Label(new Rect(Screen.width/2-50, Screen.height/2-50, 100, 100),""+bestscore);
  
  GUI.skin = youscoreg;
  GUI.Label(new Rect(Screen.width/2-50, Screen.height/2-50, 100, 100), ""+gameoverscore);
  
  GUI.skin = playg;
  // The double minus adds 150, which puts the button below the panel's centre.
  if(GUI.Button(new Rect(Screen.width/2-75, Screen.height/2- -150, 150, 100),""))
  {
   Application.LoadLevel("1");
   // Clearing activetablo stops Update from starting further startafter coroutines.
   activetablo = false;
   }
   
   
  }
 }
   /// <summary>
   /// The thresholds rise and each passing test overwrites the last, so the highest one reached
   /// wins. A best of 2500 passes up to 2000 and gives herdsman.
   /// </summary>
   void PlayerStatus() {

    if(bestscore >= 0){
        playerstatus = "sheep’s best friend";
    }
    if(bestscore >= 200){
        playerstatus = "friend of sheep";
    }
    if(bestscore >= 500){
        playerstatus = "comrade of sheep";
    }
    if(bestscore >= 1000){
        playerstatus = "student herdsman";
    }
    if(bestscore >= 2000){
        playerstatus = "herdsman";
    }
    if(bestscore >= 3000){
        playerstatus = "chief herdsman";
    }
    if(bestscore >= 4000){
        playerstatus = "cowboy";
    }
    if(bestscore >= 5000){
        playerstatus = "enemy of sheep";
    }
    if(bestscore >= 6000){
        playerstatus = "archenemy of sheep";
    }
    if(bestscore >= 7000){
        playerstatus = "lord of sheep";
    }
    
}

void Update(){

// This runs before the lookup below, so it uses readyad from the previous frame. Clearing showad
// requests one show per trigger.
if(showad && readyad){
   adscriptt.showInterstitial();
   showad = false;
  }
   adscriptt = adobjt.GetComponent<AdmobVNTIS_Interstitial>();
   readyad = adscriptt.isAdLoaded;
 if(newrecord){
  guirecord = true;
  }
 if(activetablo)
 {
  StartCoroutine("startafter");
  }
}
IEnumerator startafter()
{
 yield return new WaitForSeconds(2);
 afteract = true;
 showad = true;

}
}
