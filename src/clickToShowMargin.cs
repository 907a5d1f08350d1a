/*
 * Tapping this object calls setMargins(0.3f, 0.3f) on the AdmobVNTIS instance and then reports it.
 * It does nothing when _get returns null.
 */
using UnityEngine;

public class clickToShowMargin : MonoBehaviour {
    void OnMouseDown(){
        AdmobVNTIS _ad = AdmobVNTIS._get();
        
        if(_ad != null)
        {
            _ad.setMargins(0.3f, 0.3f);
            Toast.showText("You've just clicked margin", Toast.LENGTH_SHORT);
        }
    }
}
