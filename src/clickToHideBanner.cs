/*
 * Tapping this object calls AdmobVNTIS._hideBanner and reports it through Toast.
 */
using UnityEngine;

public class clickToHideBanner : MonoBehaviour {
   void OnMouseDown()
   {
        AdmobVNTIS._hideBanner();

        Toast.showText("You've just clicked hideBanner", Toast.LENGTH_SHORT);
    }
}
