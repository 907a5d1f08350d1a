using UnityEngine;

/// <summary>
/// Tapping this object applies left-align and vertical-centre rules to the AdmobVNTIS instance, if
/// one exists.
/// </summary>
public class clickToShowRules : MonoBehaviour { 
    void OnMouseDown(){
        AdmobVNTIS _ad = AdmobVNTIS._get();
        
        if(_ad != null)
        {
            AdmobVNTIS.Rules[] rules = {AdmobVNTIS.Rules.ALIGN_PARENT_LEFT, AdmobVNTIS.Rules.CENTER_VERTICAL};             
			// The count 2 matches the two entries in rules.
			_ad.setRules(rules,2); 
			Toast.showText("You've just clicked rules", Toast.LENGTH_SHORT);
        }
    }
}
