// Stand-in for the AdMob plugin's banner (AdmobVNTIS), not the plugin: there is no Android side,
// so each call prints what the banner does.
using System.Linq;
using UnityEngine;

public class AdmobVNTIS : MonoBehaviour
{
	public enum Rules { ALIGN_PARENT_BOTTOM, ALIGN_PARENT_LEFT, CENTER_VERTICAL }

	public static AdmobVNTIS _get() => (AdmobVNTIS)FindObjectOfType(typeof(AdmobVNTIS));

	public static void _showBanner() => Debug.Log("banner shown");

	public static void _hideBanner() => Debug.Log("banner hidden");

	public void setMargins(float x, float y) => Debug.Log($"banner margins {x} {y}");

	public void setRules(Rules[] rules, int count) => Debug.Log("banner rules " + string.Join(" ", rules.Take(count)));
}
