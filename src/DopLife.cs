/*
 * Spawns a copy of doplife after a random 70 to 89 seconds at one of the first six start-tagged
 * objects, then repositions it and rolls a new delay.
 */
using UnityEngine;

public class DopLife : MonoBehaviour {

 public int starttime; 
 public float currenttime;
 public GameObject obj;
 public float randomspawn;
 public GameObject doplife;
 public GameObject[] allstart2;
 public Transform finistart2;
 
	// Use this for initialization
	void Start () {
      
      allstart2 = GameObject.FindGameObjectsWithTag("start");
      // Random.Range with ints excludes 6, so at least six start-tagged objects must exist.
      finistart2 = allstart2[Random.Range(0, 6)].transform;
      doplife.transform.position = finistart2.position;
      randomspawn = Random.Range(70, 90);
	  
	}
	
	// Update is called once per frame
	

 void Update(){

  currenttime += Time.deltaTime;
  if(currenttime > 120)
  {
   currenttime = 0;  
  }
  if(currenttime > randomspawn){
   DopCreate(); currenttime = 0;
   }

  }  
 void DopCreate(){
  Instantiate(doplife);
  // Calling Start again moves doplife to a new spawn point and rolls a fresh delay.
  Start();
  }

}
