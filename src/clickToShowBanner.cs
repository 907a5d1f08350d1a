/*
 * Tapping this object calls AdmobVNTIS._showBanner and reports it through Toast.
 */
using UnityEngine;

public class clickToShowBanner : MonoBehaviour {
    void OnMouseDown()
    {
        AdmobVNTIS._showBanner();

        Toast.showText("You've just clicked showBanner", Toast.LENGTH_SHORT);
    }
}
