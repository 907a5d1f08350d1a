/*
 * Runs a timed special attack. After a random wait a GUI button appears. Pressing it spawns the
 * bomb object at this position and starts a coroutine that gathers the sheep after one second.
 */
using UnityEngine;
using System.Collections;

public class Ultimate : MonoBehaviour
{
	public float starttime;
	public float currenttime;
	public bool superudar;
	int randomtime;
	public GUISkin proba1;
	public Transform part;
	bool knopka;
	public GameObject bombs;
	
	//AUDIO
	public AudioClip airbomb;
	public AudioClip sheepbomb;
	
	
	void BombCreate()
	{   
		if(knopka == true)
		{
			Instantiate(bombs, transform.position, Quaternion.identity);
			StartCoroutine("partnew");
		}
	}
	IEnumerator partnew()
	{
		yield return new WaitForSeconds(1);
		GameObject[] list = GameObject.FindGameObjectsWithTag("sheep");
	
		for(int i = list.Length -1; i >= 0; i--)
		{
			GameObject sheepant = list[i];
		}
	}
	
	void OnGUI()
	{
		if(superudar == false)
		{
		}
		
		if(superudar == true)
		{
			GUI.skin = proba1;
			if(GUI.Button (new Rect(5,85,100,100),""))
				{
				knopka = true;
				}
			
		}
	}
	
	void Start()
	{
		// Integer Range excludes the top value, so the wait is 65 to 74 seconds. Update calls
		// Start again after each use to roll a new wait.
		randomtime = Random.Range(65, 75);
	}
	
	void Update()
	{
		if(superudar == false)
		{
			currenttime += Time.deltaTime;
			if(currenttime > randomtime)
			{
				superudar = true;
			}
		}
		if(superudar == true && knopka == true)
		{
			BombCreate();
			superudar = false;
			currenttime = 0;
			knopka = false;
			Start();
		}
	}
}
