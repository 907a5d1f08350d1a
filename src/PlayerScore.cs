/*
 * Tracks the current score and the best score, and draws the score and the lives with OnGUI. The
 * best score is kept in PlayerPrefs under "top", and the lives value is written in from outside
 * every frame.
 */
using UnityEngine;

public class PlayerScore : MonoBehaviour 
{
	// Счетчик очков
	public int youscore;
	public int scorerecord;
	public int youlife;
	public GUISkin scoreg;
	public GUISkin rightpanel;
	public GUISkin topscore;
	public int finishlife;
	
	void Start()
	{
		youscore = 0;
		scorerecord = PlayerPrefs.GetInt("top");
	}
	
	void Update()
	{
		// Если очки больше записи то запись = очкам
		if(youscore > scorerecord)
		{
			scorerecord = youscore;
			PlayerPrefs.SetInt("top", scorerecord );
		
		}
		
		if(scorerecord > 9999999)
		{
			scorerecord = 9999999;
		}
		
		if(youscore > 9999999)
		{
			youscore = 9999999;
		}
	}
	
	void OnGUI ()
	{
		GUI.skin = scoreg;
		GUI.Label (new Rect(15,5 ,150 ,150), "" + youscore );
		
		GUI.skin = rightpanel;
		
		GUI.Label (new Rect(Screen.width -140,5,250,250), "Lives: " + youlife);
		
		GUI.skin = topscore;
	}
	
	// Сохранение
	void SaveData()
	{
	
	}
}
