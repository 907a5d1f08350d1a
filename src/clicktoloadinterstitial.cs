/*
 * Start subscribes a handler that sends a long toast message whenever the interstitial opens.
 * Tapping the object requests the interstitial immediately.
 */
using UnityEngine;

public class clicktoloadinterstitial : MonoBehaviour {
	void Start () {
		AdmobVNTIS_Interstitial ad = AdmobVNTIS_Interstitial._get();	
        
        // If no instance exists at start, the handler is never attached.
        if(ad != null){    
            ad.OnAdOpened += callThisMethodWhenAdOpened;
            }
	}
    
    void OnMouseDown(){
		AdmobVNTIS_Interstitial._showInterstitialImmediately();
    }
    

	void callThisMethodWhenAdOpened(){
		Toast.showText("this text show when AdOpened", Toast.LENGTH_LONG);
	} 
	
}
