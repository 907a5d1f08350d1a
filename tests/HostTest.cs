using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Drives the host as its users do, with no saved PlayerPrefs, and reads what it prints.
public abstract class HostTest
{
	readonly StringWriter output = new StringWriter();

	protected HostTest()
	{
		File.Delete("playerprefs.txt");
		Console.SetOut(output);
	}

	protected static GameObject Ball => Engine.Find("Player");

	// Runs the host's commands and returns what was printed since the last call.
	protected string Do(params string[] commands)
	{
		foreach (string command in commands)
			Program.Command(command);
		return Printed();
	}

	protected string Printed()
	{
		string printed = output.ToString();
		output.GetStringBuilder().Clear();
		return printed;
	}

	// Runs frames until done holds, for at most that many seconds; returns the game time then.
	protected static double Until(Func<bool> done, double seconds)
	{
		for (int frames = (int)(seconds * 30); frames > 0 && !done(); frames--)
			Engine.Frame(1f / 30);
		return Engine.GameTime;
	}

	protected void Play()
	{
		Program.Start("1");
		Do("click 640 300");
	}

	// Keeps the sheep off the ball in long runs.
	protected static void Lift() => Ball.transform.position = new Vector3(0, 50, -14.12f);

	// Puts a sheep on the ball; they collide in the next frame.
	protected string HitBall()
	{
		GameObject.FindWithTag("sheep").transform.position = Ball.transform.position;
		return Do("wait 0.1");
	}
}

public class StartTests : HostTest
{
	[Fact]
	public void TheSplashDrawsTheLogoThenLoadsTheLevel()
	{
		Program.Start("0");
		Assert.Contains("DrawTexture - (0, 0, 1280, 720) logotext", Do("wait 1"));
		Assert.InRange(Until(() => Engine.Find("Logo") == null, 2), 2, 2.1);
		Assert.Contains("level 1", Printed());
		string level = Do("wait 1");
		Assert.Contains("Label scoreg (15, 5, 150, 150) 0", level);
		Assert.Contains("Label rightpanel (1140, 5, 250, 250) Lives: 3", level);
		Assert.DoesNotContain("logotext", level);
	}

	[Fact]
	public void TheHostSaysWhatItDoesNotKnowAndReadsOn()
	{
		Program.Start("test");
		Printed();
		Assert.Equal("unknown command jump 2\n", Do("jump 2"));
		Assert.Equal("unknown command wait\n", Do("wait"));
		Assert.Equal("unknown object Nobody\n", Do("tap Nobody"));
		Assert.Equal("unknown key Q\n", Do("key Q"));
		Assert.StartsWith("time", Do("wait 0.1"));
	}
}
