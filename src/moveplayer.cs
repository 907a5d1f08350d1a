/*
 * Moves the player with physics and handles collisions: sheep cost a life and "doplife" objects
 * add one. At zero lives it spawns an effect, saves prefs, shows the death menu and destroys
 * itself. Each frame it re-fetches components from the manager and pushes its life count into
 * PlayerScore.
 */
using UnityEngine;

public class moveplayer : MonoBehaviour 
{
	public float movespeed;
	Vector3 input;
	public int life;
	PlayerScore anotherScript;
	public GameObject otherGameObject;
	public GameObject part;
	public GameObject managerobject;
	DeathMenu dmscript;
	public GameObject cameraobj;
	sozdanie sozd;
	float timerend;
	private float maxspeed = 5; 
	public float smert;
	public pausescript officonpause;
	
	//AUDIO
	public AudioClip entersheep;
	public AudioClip enterdog;
	public AudioClip splat;
	
	// SOUNDS
	public GameObject deathsound;
	
	//AD admob
	public GameObject adobj;
	AdmobVNTIS_Interstitial adscript;
	public bool loadad;
	
	void Start()
	{
		life = 3;
		// The interstitial is prepared here, and Update copies its loaded flag into loadad.
		adscript = adobj.GetComponent <AdmobVNTIS_Interstitial>();
		adscript.prepareInterstitial();
	}
	
	void Update()
	{
		anotherScript = otherGameObject.GetComponent<PlayerScore>();
		anotherScript.youlife = life;
		
		dmscript = otherGameObject.GetComponent<DeathMenu>();
		officonpause = otherGameObject.GetComponent<pausescript>();
		
		sozd = cameraobj.GetComponent<sozdanie>();
		adscript = adobj.GetComponent <AdmobVNTIS_Interstitial>();
		loadad = adscript.isAdLoaded;
		
		input = new Vector3 ( Input.GetAxis ("Horizontal"), 0, Input.GetAxis ("Vertical"));
	
		// Force is added only while speed is under 5, which caps how fast input can push the body.
		if( rigidbody.velocity.magnitude < maxspeed ) 
		{
			rigidbody.AddForce(input * movespeed); 
		}

	}
	
	void OnCollisionEnter( Collision other)
	{
		if( other.transform.tag == "sheep")
		{
			life--;
			audio.PlayOneShot(splat);
			audio.PlayOneShot(entersheep);
		}
		
		if(life == 1 && loadad == true)
		{
		}
		
		// This check runs after the sheep decrement but before the doplife increment, so the hit
		// that takes life from 1 to 0 ends the game.
		if(life < 1)
		{
			// PART CREATE
			Instantiate(part, transform.position, Quaternion.identity);
			
			deathsound.SetActive(true);
		
			// Сохранение
			PlayerPrefs.Save();
		
			anotherScript.youlife = 0;
			officonpause.buttonactive = false;
			dmscript.activetablo = true;
			
			// Удаление объекта
			Destroy(gameObject);	
		}
		
		if( other.transform.tag == "doplife")
		{
			life++;
			audio.PlayOneShot(enterdog);
			if(life > 99)
			{
				life = 99;
			}
		}



	}




}
