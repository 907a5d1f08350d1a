/*
 * Tests the game's end-of-life, game-over, pause and trophy behaviour by driving the host with
 * scripted commands such as "wait" and "click", then checking the returned drawing text,
 * Time.timeScale and PlayerPrefs. The Die helper starts play, sets the score and leaves one life,
 * so a single hit ends the game; the tests then read what follows. Best-score and trophy tests
 * seed PlayerPrefs first and restart the program so the stored values are read back.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class GameOverTests : HostTest
{
	// Plays, then puts a sheep on the ball while it has its last life.
	string Die(int score = 0)
	{
		Play();
		Do("wait 0.1");
		// The score is set directly so that the game-over panel shows a known value.
		Engine.Find("Manager").GetComponent<PlayerScore>().youscore = score;
		Ball.GetComponent<moveplayer>().life = 1;
		return HitBall();
	}

	[Fact]
	public void TheLastLifeRemovesTheBallPlaysTheDeathSoundsAndSaves()
	{
		string death = Die();
		Assert.Null(Engine.Find("Player"));
		Assert.Equal(2, Engine.Active().Count(o => o.name == "Particles(Clone)"));
		Assert.NotNull(Engine.Find("DeathSound"));
		Assert.Contains("sound smash\nsound sheepd\nsound fail", death);
		Assert.True(File.Exists("playerprefs.txt"));
		// The pause button is no longer drawn once the ball is gone.
		Assert.DoesNotContain("Button skin (1060, 5, 50, 50)", death);
	}

	[Fact]
	public void GameOverComesTwoSecondsAfterDeathShowsTheAdOnceAndPlaysAgain()
	{
		string death = Die(7);
		// The panel is still absent at 1.8 s but present by 2.1 s, which places the game-over
		// delay at two seconds.
		Assert.DoesNotContain("Game Over", Do("wait 1.8"));
		string panel = Do("wait 0.3");
		Assert.Equal(0, Time.timeScale);
		// The score of 7 also appears as the best, so it counts as a new record and takes the
		// lowest rank.
		foreach (string line in new[] { "Label gameover (590, 160, 300, 300) Game Over", "Label scoreg (590, 160, 300, 300) Score",
			"Label scoretop (590, 160, 300, 300) Best", "Label youscoreg (590, 310, 100, 100) 7", "Label topgo (590, 310, 100, 100) 7",
			"Label youstatus (590, 310, 100, 100) sheep’s best friend", "Label newtopskin (640, 360, 100, 100) NEW!" })
			Assert.Contains(line, panel);
		// Output from the death, the panel and one more second is searched together, so the ad
		// must appear exactly once.
		Assert.Single(Regex.Matches(death + panel + Do("wait 1"), "interstitial shown"));

		Assert.Contains("level 1", Do("click 600 550"));
		string again = Do("wait 0.5");
		// After restarting, the game is frozen again, with the score reset to 0 and three lives.
		Assert.Equal(0, Time.timeScale);
		Assert.Contains("Label scoreg (15, 5, 150, 150) 0", again);
		Assert.Contains("Lives: 3", again);
	}

	[Fact]
	public void TheRankFollowsTheBestScore()
	{
		Play();
		// Setting afteract shows the panel without a death, so each rank can be read just by
		// changing "top".
		Engine.Find("Manager").GetComponent<DeathMenu>().afteract = true;
		(int best, string rank)[] ranks = { (0, "sheep’s best friend"), (199, "sheep’s best friend"), (200, "friend of sheep"),
			(500, "comrade of sheep"), (1000, "student herdsman"), (2000, "herdsman"), (2999, "herdsman"), (3000, "chief herdsman"),
			(4000, "cowboy"), (5000, "enemy of sheep"), (6000, "archenemy of sheep"), (7000, "lord of sheep"), (99999999, "lord of sheep") };
		// Pairs such as 199/200 and 2999/3000 show that each rank begins at its threshold,
		// inclusive.
		foreach ((int best, string rank) in ranks)
		{
			PlayerPrefs.SetInt("top", best);
			Assert.Contains("Label youstatus (590, 310, 100, 100) " + rank, Do("wait 0.1"));
		}
	}

	[Fact]
	public void TheBestScoreOutlivesTheHostAndShowsAsBest()
	{
		// Paused (or over) before the end of input, so that no sheep scores after the best is taken.
		Console.SetIn(new StringReader("click 640 300\nwait 15\nclick 1080 30\nwait 3\n"));
		Program.Main(new[] { "1" });
		// The last score label printed before the run ended is the score kept as the best.
		int best = int.Parse(Regex.Matches(Printed(), @"Label scoreg \(15, 5, 150, 150\) (\d+)").Last().Groups[1].Value);
		Assert.True(best > 0);
		// Dying with score 0 cannot beat the stored best, so the panel shows the old best and no
		// NEW!.
		string panel = Die() + Do("wait 2.5");
		Assert.Contains("Label topgo (590, 310, 100, 100) " + best, panel);
		Assert.DoesNotContain("NEW!", panel);
	}

	[Fact]
	public void PauseStopsTheGameUntilAClickThenGoesOnAfterGo()
	{
		Play();
		Do("click 1080 30");
		string paused = Do("wait 0.5");
		double stopped = Engine.GameTime;
		Assert.Equal(0, Time.timeScale);
		Assert.Contains("DrawTexture fst (0, 0, 1280, 720) textpause", paused);
		Assert.DoesNotContain("Button skin", paused);
		Assert.Contains("Label fst (615, 335, 50, 50) GO!", Do("click 640 300", "wait 1.2"));
		// The game clock did not move during the 1.2 s countdown.
		Assert.InRange(Engine.GameTime - stopped, 0, 0.001);
		Assert.Contains("Button skin (1060, 5, 50, 50)", Do("wait 1"));
		Assert.Equal(1, Time.timeScale);
		// A pause taken as soon as the button is back stays a pause.
		Do("click 1080 30", "wait 0.5", "click 640 300");
		// This waits up to 3 s for the pause button to return before pausing again.
		Until(() => Engine.Drawing.Exists(line => line.StartsWith("Button skin (1060")), 3);
		Do("click 1080 30", "wait 0.5");
		Assert.Equal(0, Time.timeScale);
		Assert.DoesNotContain(Engine.Drawing, line => line.StartsWith("Button skin"));
	}

	[Fact]
	public void TrophiesFollowTheKeptTimeAndBest()
	{
		Play();
		Do("wait 1");
		// "troptime" grows with play, so after about one second it holds roughly 1.
		Assert.InRange(PlayerPrefs.GetFloat("troptime"), 0.95f, 1.1f);
		(float time, int best, bool coin, bool score)[] cases = { (11, 51, true, false), (10, 51, false, false),
			(11, 50, false, false), (0, 501, false, true), (0, 500, false, false) };
		// The coin trophy needs time above 10 and best above 50, and the score trophy needs best
		// above 500; the cases with 10, 50 and 500 show that all three limits are strict.
		foreach ((float time, int best, bool coin, bool score) in cases)
		{
			PlayerPrefs.SetFloat("troptime", time);
			PlayerPrefs.SetInt("top", best);
			PlayerPrefs.Save();
			Program.Start("1");
			Do("wait 0.1");
			tropmanager trophies = Engine.Find("Manager").GetComponent<tropmanager>();
			Assert.Equal((coin, score), (trophies.tropmonetka, trophies.tropscore));
		}
	}
}
