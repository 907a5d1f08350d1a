/*
 * Shows a pause button that freezes the game under a full-screen texture; the next left click
 * flashes "GO!" and then restores normal speed. OnGUI sets pause from the button, and Update then
 * zeroes Time.timeScale and starts afterpause on a click.
 */
using UnityEngine;
using System.Collections;

public class pausescript : MonoBehaviour {
	public bool pause;
	public GUISkin skin;
	public GUISkin fst;
	public Texture textpause;
	private bool effect;
	public bool timertime;
	public bool fsecond;
	public bool ssecond;
	public bool tsecond;
	public string number;
	public bool buttonactive = true;
	// Use this for initialization
	void Start () {
	
	}

	void OnGUI(){
		GUI.skin = fst;
		if (tsecond){
			GUI.Label (new Rect (Screen.width / 2 - 25, Screen.height / 2 - 25, 50, 50), "GO!");
				}
		if (fsecond){
			GUI.Label (new Rect (Screen.width / 2 - 25, Screen.height / 2 - 25, 50, 50), string.Empty);
		}
		if (effect){
			GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height), textpause);
		}
		GUI.skin = skin;
		if (buttonactive) {
			if (GUI.Button (new Rect (Screen.width - 220, 5, 50, 50), string.Empty)) {
				// Hiding the button until afterpause ends stops a second pause mid-countdown.
				buttonactive = false;
				pause = true;
			}
		}
	}
	// Update is called once per frame      
	void Update () {
		if (timertime){
			// While timertime is set, time runs at 0.0001 scale, so each 0.0001 s scaled wait in
			// afterpause lasts about one real second.
			Time.timeScale = 0.0001f;
		}
		if (pause){
			effect = true;
			Time.timeScale = 0;
			if (Input.GetKeyDown (KeyCode.Mouse0)) {
				timertime = true;
				pause = false;
				StartCoroutine ("afterpause");
			}
				}

	}
	IEnumerator afterpause(){
		effect = false;
		yield return new WaitForSeconds(0.0001f);
		tsecond  = true;
		yield return new WaitForSeconds (0.0001f);
		tsecond = false;
		timertime = false;
		Time.timeScale = 1;
		effect = false;
		buttonactive = true;
		}
}
