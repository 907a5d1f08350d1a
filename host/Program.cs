// The host plays the Unity player's part: it builds each scene's objects in code, reads commands from
// standard input, one a line, and prints what the last frame shows.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Program
{
	/// <summary>
	/// One frame lasts 1/30 s. "wait 1" runs Math.Round(1 / (1/30)) = 30 frames, "wait 0.1" runs 3
	/// frames, and "wait 0.01" rounds to 0 frames but still prints the state.
	/// </summary>
	const float FrameSeconds = 1f / 30;

	public static void Main(string[] args)
	{
		// With no argument the host starts scene "0", the logo scene.
		Start(args.Length > 0 ? args[0] : "0");
		for (string line; (line = Console.ReadLine()) != null;)
			Command(line);
		// PlayerPrefs reach the file only here, after standard input ends.
		PlayerPrefs.Save();
	}

	public static void Start(string scene)
	{
		// With the invariant culture, float.Parse and the printed numbers always use a dot, as in
		// "0.5", whatever the machine's locale.
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		Engine.Scenes["0"] = Logo;
		Engine.Scenes["1"] = Level;
		Engine.Scenes["test"] = Test;
		Engine.Start(scene);
	}

	public static void Command(string line)
	{
		// Repeated spaces give no empty words. An empty line gives no words at all, so
		// FirstOrDefault is null and the default case answers.
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		try
		{
			switch (words.FirstOrDefault())
			{
				case "wait":
					for (int frames = (int)Math.Round(float.Parse(words[1]) / FrameSeconds); frames > 0; frames--)
						Engine.Frame(FrameSeconds);
					break;
				case "click":
					// GUI.Button tests the click point during the next frame. Engine clears the
					// point after that frame.
					Engine.ClickAt = (float.Parse(words[1]), float.Parse(words[2]));
					Press(KeyCode.Mouse0);
					break;
				case "tap":
					// Find looks only at active objects. An unknown name prints a message and
					// returns before any frame runs or any state is printed.
					if ((Engine.TapOn = Engine.Find(words[1])) == null)
					{
						Console.WriteLine("unknown object " + words[1]);
						return;
					}
					Press(KeyCode.Mouse0);
					break;
				case "key":
					if (!Enum.TryParse(words[1], out KeyCode key))
					{
						Console.WriteLine("unknown key " + words[1]);
						return;
					}
					// Press runs a frame with the key down. Frame clears both key sets at its end,
					// so adding to KeysUp after Press makes a second frame in which the key is
					// released.
					Press(key);
					Engine.KeysUp.Add(key);
					Engine.Frame(FrameSeconds);
					break;
				case "axis":
					// The axes keep these values until the next "axis" command or Start. No frame
					// runs, but the state is still printed.
					Engine.Axes["Horizontal"] = float.Parse(words[1]);
					Engine.Axes["Vertical"] = float.Parse(words[2]);
					break;
				default:
					Console.WriteLine("unknown command " + line);
					return;
			}
		}
		catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException)
		{
			// A missing word, as in "wait" alone, or a number that will not parse lands here. For
			// "click 5", words[2] fails before any frame runs.
			Console.WriteLine("unknown command " + line);
			return;
		}
		// Every accepted command ends by printing the game time, the last frame's drawing lines,
		// and then name, tag and position for each active object with a SphereCollider.
		Console.WriteLine($"time {Engine.GameTime:0.00}");
		Engine.Drawing.ForEach(Console.WriteLine);
		foreach (GameObject o in Engine.Active().Where(o => o.GetComponent<SphereCollider>() != null))
			Console.WriteLine($"{o.name} {o.tag} {o.transform.position}");
	}

	static void Press(KeyCode key)
	{
		Engine.KeysDown.Add(key);
		Engine.Frame(FrameSeconds);
	}

	static GameObject Make(string name, string tag = "Untagged", float x = 0, float y = 0, float z = 0)
	{
		// The GameObject constructor registers the object with Engine, so the object is active and
		// findable at once.
		GameObject made = new GameObject(name) { tag = tag };
		made.transform.position = new Vector3(x, y, z);
		return made;
	}

	// A prefab: built and deactivated, so that only its clones run.
	static GameObject Prefab(string name, string tag = "Untagged")
	{
		GameObject prefab = Make(name, tag);
		prefab.SetActive(false);
		return prefab;
	}

	// Adds a component with blank clips, skins and textures named after their fields (two for an array).
	static T Add<T>(GameObject owner) where T : Component, new()
	{
		T component = owner.AddComponent<T>();
		Type[] assets = { typeof(AudioClip), typeof(GUISkin), typeof(Texture), typeof(AnimationClip) };
		// Only public fields are filled. An AudioClip[] field named sounds would get two blank
		// clips, sounds1 and sounds2.
		foreach (FieldInfo field in typeof(T).GetFields())
			if (assets.Contains(field.FieldType))
				field.SetValue(component, Blank(field.FieldType, field.Name));
			else if (field.FieldType == typeof(AudioClip[]))
				field.SetValue(component, Enumerable.Range(1, 2).Select(i => (AudioClip)Blank(typeof(AudioClip), field.Name + i)).ToArray());
		return component;
	}

	static UnityEngine.Object Blank(Type type, string name)
	{
		// Each asset type has a parameterless constructor, which Activator.CreateInstance needs.
		UnityEngine.Object blank = (UnityEngine.Object)Activator.CreateInstance(type);
		blank.name = name;
		return blank;
	}

	static void Logo() => Add<StartScreenLoad>(Make("Logo"));

	static void Level()
	{
		GameObject manager = Make("Manager", "manager");
		GameObject player = Make("Player", "Player", 0, 1.2f, -14.12f);
		GameObject camera = Make("Camera");
		for (int i = 1; i <= 6; i++)
			Make("Start" + i, "start", i * 3 - 12, 1.2f, 20);
		for (int i = 1; i <= 6; i++)
			Make("Kuda" + i, "kuda", i * 3 - 12, 1.2f, -20);
		Add<LeftJoustick>(Make("Left")).otherGameObject = player;
		Add<RightJoustick>(Make("Right")).otherGameObject = player;
		GameObject hint1 = Make("Hint1"), hint2 = Make("Hint2"), ad = Make("Ad"), death = Make("DeathSound");
		Add<AdmobVNTIS_Interstitial>(ad);
		Add<AudioSource>(death);
		Add<deathsound>(death);
		// While inactive, the death object's scripts neither start nor update.
		death.SetActive(false);

		// Engine.Active skips these prefabs, so they never run, collide or get found. Instantiate
		// builds a new GameObject, so every clone starts out active.
		GameObject sheep = Prefab("Sheep", "sheep"), dog = Prefab("Dog", "doplife"), bomb = Prefab("Bomb", "bomba"), particles = Prefab("Particles");
		Add<SphereCollider>(sheep);
		Add<test1>(sheep);
		// Instantiate copies components memberwise, so every sheep clone keeps this same reference
		// to the particle prefab.
		Add<FixSheep>(sheep).part = particles.transform;
		Add<SphereCollider>(dog);
		Add<AudioSource>(dog);
		Add<test1>(dog);
		Add<dogfix>(dog).part = particles.transform;
		Add<SphereCollider>(bomb);
		Add<Animation>(bomb);
		Add<startposbomb>(bomb);
		Add<bombadetect>(bomb).part = particles;
		Add<destrbomb>(bomb);
		Add<destroypart>(particles);

		Add<PlayerScore>(manager);
		DeathMenu menu = Add<DeathMenu>(manager);
		menu.activetablo = false;
		menu.adobjt = ad;
		menu.managerobject = manager;
		Add<pausescript>(manager);
		OpenLevel open = Add<OpenLevel>(manager);
		open.ruka = hint1;
		open.ruka2 = hint2;
		Add<tropmanager>(manager).scoregameobject = manager;
		Add<BoxJou>(manager).otherGameObject = player;

		Add<Rigidbody>(player);
		Add<SphereCollider>(player);
		Add<AudioSource>(player);
		moveplayer move = Add<moveplayer>(player);
		move.movespeed = 10;
		// Both of moveplayer's fields point at the manager object.
		move.otherGameObject = move.managerobject = manager;
		move.cameraobj = camera;
		move.adobj = ad;
		move.part = particles;
		move.deathsound = death;
		Add<MobileControll>(player);
		Add<posblocked>(player);

		Add<AudioSource>(camera);
		// sozdanie receives the sheep prefab through its player field.
		Add<sozdanie>(camera).player = sheep;
		Ultimate ultimate = Add<Ultimate>(camera);
		ultimate.bombs = bomb;
		ultimate.part = particles.transform;
		Add<DopLife>(camera).doplife = dog;
		Add<RandomSound>(camera);
		Add<RandomBird>(camera);
	}

	static void Test()
	{
		GameObject admob = Make("Admob");
		Add<AdmobVNTIS>(admob);
		Add<AdmobVNTIS_Interstitial>(admob);
		Add<clickToShowBanner>(Make("ShowBanner"));
		Add<clickToHideBanner>(Make("HideBanner"));
		Add<clickToShowMargin>(Make("Margin"));
		Add<clickToShowMarginAndThenAlign>(Make("MarginAlign"));
		Add<clickToShowRules>(Make("Rules"));
		Add<clicktoloadinterstitial>(Make("Interstitial"));
		GameObject mover = Make("Mover");
		Add<SphereCollider>(mover);
		Add<testmove>(mover);
		// Point1 and Point2 stand at x -5 and x 5.
		Make("Point1", "point1", -5);
		Make("Point2", "point2", 5);
		Add<testtouch>(Make("Touch"));
		Add<yourscore>(Make("Score"));
	}
}
