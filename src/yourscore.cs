/*
 * Draws the score and record fields as two GUI labels, and nothing here updates them.
 */
using UnityEngine;

public class yourscore : MonoBehaviour {

	// Счетчик очков
	public int scorezm;
	public int scorerecord;
	
	void Start () {
	
	}
	
	void Update () {
		
	}
	
	void OnGUI()
	{
		GUI.Label (new Rect(10,10,100,25), "Твой счет: " + scorezm);
		GUI.Label (new Rect(10,30,100,25), "" + scorerecord);
	}
}
