/*
 * Drives the test scene's controls with taps and a key press, then checks the banner,
 * interstitial, toast and drawing lines they print.
 */
using UnityEngine;
using Xunit;

public class TestSceneTests : HostTest
{
	/// <summary>
	/// xUnit builds a new instance for each test, so every test starts from a freshly built test
	/// scene.
	/// </summary>
	public TestSceneTests() => Program.Start("test");

	[Fact]
	public void TheBannerControlsDriveTheBannerWithAToast()
	{
		Assert.Contains("banner shown\njava admob.admob(You've just clicked showBanner, 0)", Do("tap ShowBanner"));
		Assert.Contains("banner hidden\njava admob.admob(You've just clicked hideBanner, 0)", Do("tap HideBanner"));
		Assert.Contains("banner margins 0.3 0.3\njava admob.admob(You've just clicked margin, 0)", Do("tap Margin"));
		Assert.Contains("banner margins 0.1 0\nbanner rules ALIGN_PARENT_BOTTOM\njava admob.admob(You've just clicked margin&align, 0)",
			Do("tap MarginAlign"));
		Assert.Contains("banner rules ALIGN_PARENT_LEFT CENTER_VERTICAL\njava admob.admob(You've just clicked rules, 0)", Do("tap Rules"));
		// With the Admob object inactive, FindObjectOfType finds no banner, and the tapped
		// controls print nothing.
		Engine.Find("Admob").SetActive(false);
		string none = Do("tap Margin", "tap MarginAlign", "tap Rules");
		Assert.DoesNotContain("banner", none);
		Assert.DoesNotContain("java", none);
	}

	[Fact]
	public void TheInterstitialLoadsShowsAndToastsWhenOpened()
	{
		Assert.Contains("interstitial loaded\ninterstitial shown\njava admob.admob(this text show when AdOpened, 1)", Do("tap Interstitial"));
	}

	[Fact]
	public void TheTestScriptsMoveHideAndDraw()
	{
		// "key Z" runs two frames, the first with Z down and the second with Z up. Mover ends on
		// Point1's x of -5.
		string drawn = Do("key Z");
		Assert.Equal(new Vector3(-5, 0, 0), Engine.Find("Mover").transform.position);
		Assert.Contains("Label - (10, 10, 100, 25) Твой счет: 0\nLabel - (10, 30, 100, 25) 0", drawn);
		Do("tap Touch");
		Assert.Null(Engine.Find("Touch"));
	}
}
