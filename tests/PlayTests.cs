/*
 * Plays the level scene through the host and checks what it prints, where objects stand and which
 * objects are still active. Most tests begin with Play, which starts scene 1 and clicks once to
 * unfreeze it. They then advance time either with Do, which prints the state after each command,
 * or with Engine.Frame directly, which prints nothing of its own. Engine and Time are static and
 * shared by every test. Each test can still change them, because Program.Start resets the game
 * time, Time.timeScale, the axes and PlayerPrefs.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class PlayTests : HostTest
{
	[Fact]
	public void TheLevelStaysFrozenUntilTheFirstClick()
	{
		Program.Start("1");
		Do("wait 0.1");
		double frozen = Engine.GameTime;
		Do("wait 1");
		// Engine adds the frame's seconds times Time.timeScale to the game time, so the time
		// stands still only while timeScale is 0.
		Assert.Equal(frozen, Engine.GameTime);
		Assert.NotNull(Engine.Find("Hint1"));
		Assert.NotNull(Engine.Find("Hint2"));
		Do("click 640 300");
		Assert.Equal(1, Time.timeScale);
		Assert.Null(Engine.Find("Hint1"));
		Assert.Null(Engine.Find("Hint2"));
		// The second click leaves a changed timeScale alone, so the click unfreezes the level only
		// once.
		Time.timeScale = 0.5f;
		Do("click 640 300");
		Assert.Equal(0.5f, Time.timeScale);
	}

	/// <summary>
	/// The wall values are where the ball stops: x 6.784 when rolling right and x -10.406 when
	/// rolling left.
	/// </summary>
	[Theory]
	[InlineData("axis 1 0", 6.784f)]
	[InlineData("axis -1 0", -10.406f)]
	public void TheAxisRollsTheBallUpToSpeedFiveAndNotPastTheWall(string axis, float wall)
	{
		Play();
		Do(axis, "wait 1");
		float speed = Ball.GetComponent<Rigidbody>().velocity.magnitude;
		Assert.InRange(speed, 5, 5.34f);
		// 90 more frames are three seconds, and x must stay between the two walls in every one of
		// them.
		for (int frame = 0; frame < 90; frame++)
		{
			Engine.Frame(1f / 30);
			Assert.InRange(Ball.transform.position.x, -10.406f, 6.784f);
		}
		Assert.Equal(wall, Ball.transform.position.x);
		// At the wall the position stays fixed, while the velocity keeps the magnitude it had.
		Assert.Equal(speed, Ball.GetComponent<Rigidbody>().velocity.magnitude);
	}

	[Fact]
	public void APressSlidesTheBallTenUnitsAndThePressTheOtherWayCancelsIt()
	{
		Play();
		// The tap runs one frame and "wait 1" runs 30 more, so the ball has had 31 frames to
		// slide.
		Assert.Contains("sound skrip", Do("tap Left", "wait 1"));
		float left = Ball.transform.position.x;
		Assert.InRange(left, -4.1f, -3.9f);
		Assert.Contains("sound skrip", Do("click 1000 600", "wait 0.1"));
		Do("wait 3");
		float right = Ball.transform.position.x;
		Assert.InRange(right - left, 9.7f, 10.3f);
		Do("wait 1");
		Assert.Equal(right, Ball.transform.position.x);
	}

	[Fact]
	public void SheepRunFromTheStartPointsAndScoreAtTheKudaPoints()
	{
		Play();
		GameObject[] starts = GameObject.FindGameObjectsWithTag("start");
		HashSet<GameObject> flock = new HashSet<GameObject>();
		// FindGameObjectsWithTag skips the inactive prefab. flock.Add is true only the first time
		// a sheep is seen, so each clone is checked once, in the frame it appears, and must stand
		// exactly on a start point.
		for (int frame = 0; frame < 90; frame++)
		{
			foreach (GameObject sheep in GameObject.FindGameObjectsWithTag("sheep").Where(flock.Add))
				Assert.Contains(starts, start => start.transform.position.Equals(sheep.transform.position));
			Engine.Frame(1f / 30);
		}
		Assert.InRange(flock.Count, 10, 12);
		test1 run = flock.First().GetComponent<test1>();
		Assert.InRange(run.speed, 3, 6);
		Assert.Equal("kuda", run.finishkuda.tag);
		float before = Vector3.Distance(run.transform.position, run.finishkuda.position);
		Engine.Frame(1f / 30);
		// One frame should close the distance by speed/30 to three decimals: a speed of 4.5 gives
		// 0.15.
		Assert.Equal(run.speed / 30, before - Vector3.Distance(run.transform.position, run.finishkuda.position), 3);

		run.transform.position = run.finishkuda.position + new Vector3(0, 0, 1.5f);
		Assert.Contains("Label scoreg (15, 5, 150, 150) 1", Do("wait 0.2"));
		Assert.DoesNotContain(run.gameObject, Engine.Active());
	}

	[Fact]
	public void ASheepOnTheBallCostsALifeAndLeavesParticlesForTwoSeconds()
	{
		Play();
		// FindWithTag looks only at active objects, so the sheep found here is a clone and never
		// the prefab.
		Do("wait 0.1");
		GameObject sheep = GameObject.FindWithTag("sheep");
		string hit = HitBall();
		Assert.Contains("sound splat\nsound entersheep", hit);
		Assert.Contains("Lives: 2", hit);
		Assert.DoesNotContain(sheep, Engine.Active());
		GameObject particles = Engine.Find("Particles(Clone)");
		Assert.InRange(Vector3.Distance(particles.transform.position, Ball.transform.position), 0, 1);
		// HitBall already waited 3 frames. After 54 more frames the particles remain, and 9 frames
		// after that, about two seconds in all, they are gone.
		Do("wait 1.8");
		Assert.Contains(particles, Engine.Active());
		Do("wait 0.3");
		Assert.DoesNotContain(particles, Engine.Active());
	}

	[Fact]
	public void TheDogComesBringsALifeAndBarksAtSheep()
	{
		Play();
		Lift();
		double start = Engine.GameTime;
		// Until allows up to 2850 frames, which is 95 seconds. The dog must appear 70 to 90
		// seconds after the level started.
		Assert.InRange(Until(() => Engine.Find("Dog(Clone)") != null, 95) - start, 70, 90);
		GameObject dog = Engine.Find("Dog(Clone)");
		Assert.Contains(GameObject.FindGameObjectsWithTag("start"), point => point.transform.position.Equals(dog.transform.position));

		GameObject sheep = GameObject.FindWithTag("sheep");
		sheep.transform.position = dog.transform.position;
		Assert.Contains("sound dogsound", Do("wait 0.1"));
		Assert.DoesNotContain(sheep, Engine.Active());

		moveplayer move = Ball.GetComponent<moveplayer>();
		move.life = 5;
		dog.transform.position = Ball.transform.position;
		Assert.Contains("sound enterdog", Do("wait 0.1"));
		Assert.Equal(6, move.life);
		Assert.DoesNotContain(dog, Engine.Active());

		move.life = 99;
		// The clone comes from the prefab that DopLife holds. It is active and carries the same
		// scripts as the dog that spawns on its own.
		GameObject another = (GameObject)Object.Instantiate(Engine.Find("Camera").GetComponent<DopLife>().doplife);
		another.transform.position = Ball.transform.position;
		Do("wait 0.1");
		Assert.Equal(99, move.life);
	}

	[Fact]
	public void TheBombButtonArmsAndItsBombKillsSheep()
	{
		Play();
		Lift();
		double start = Engine.GameTime;
		const string button = "Button proba1 (5, 85, 100, 100)";
		// The bomb button is drawn only from 65 to 75 seconds in. The click at (50, 130) falls
		// inside its Rect (5, 85, 100, 100).
		Assert.InRange(Until(() => Engine.Drawing.Contains(button), 80) - start, 65, 75);
		Assert.Contains("animation bombs", Do("click 50 130", "wait 0.1"));
		Assert.DoesNotContain(button, Engine.Drawing);
		GameObject bomb = Engine.Find("Bomb(Clone)");
		Assert.Equal(new Vector3(10.3f, 26, 0), bomb.transform.position);

		GameObject sheep = GameObject.FindWithTag("sheep");
		sheep.transform.position = bomb.transform.position;
		Assert.Contains("Zombie", Do("wait 0.1"));
		Assert.DoesNotContain(sheep, Engine.Active());
		Assert.NotNull(Engine.Find("Particles(Clone)"));
		// The bomb is still active 2.6 seconds after the click and gone by 3.1 seconds.
		Do("wait 2.5");
		Assert.Contains(bomb, Engine.Active());
		Do("wait 0.5");
		Assert.DoesNotContain(bomb, Engine.Active());
	}

	[Fact]
	public void SheepAndBirdsSoundEveryFewSeconds()
	{
		Play();
		Lift();
		List<double> sheep = new List<double> { Engine.GameTime }, birds = new List<double> { Engine.GameTime };
		// 1350 frames are 45 seconds. Printed is cleared every frame, so each sound is stamped
		// with the frame it played in.
		for (int frame = 0; frame < 45 * 30; frame++)
		{
			Engine.Frame(1f / 30);
			string printed = Printed();
			if (printed.Contains("sound sheepsoundmore"))
				sheep.Add(Engine.GameTime);
			if (printed.Contains("sound birdsound"))
				birds.Add(Engine.GameTime);
		}
		Assert.True(sheep.Count >= 4 && birds.Count >= 3);
		// Gaps are taken between consecutive times, and the list starts with the start time, so
		// the first sound's delay is checked too.
		Assert.All(sheep.Zip(sheep.Skip(1), (a, b) => b - a), gap => Assert.InRange(gap, 10, 15));
		Assert.All(birds.Zip(birds.Skip(1), (a, b) => b - a), gap => Assert.InRange(gap, 10, 20));
	}
}
