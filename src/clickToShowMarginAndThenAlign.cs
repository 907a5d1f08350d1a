using UnityEngine;

/// <summary>
/// Tapping this object sets margins of 0.1 and 0.0, then applies a bottom-alignment rule. It does
/// nothing when no AdmobVNTIS instance exists.
/// </summary>
public class clickToShowMarginAndThenAlign : MonoBehaviour {
	void OnMouseDown()
	{
		AdmobVNTIS _ad = AdmobVNTIS._get();
        
        if(_ad != null)
        {
            _ad.setMargins(0.1f, 0.0f);
            AdmobVNTIS.Rules[] rules = {AdmobVNTIS.Rules.ALIGN_PARENT_BOTTOM}; 
            // The count passed matches the one-element rules array.
            _ad.setRules(rules,1);
            Toast.showText("You've just clicked margin&align", Toast.LENGTH_SHORT); 
        }
	} 
}
