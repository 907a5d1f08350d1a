// Stand-in for the Unity player loop, not the engine itself: what the host needs beyond Unity's names
// (scene builders, a frame, a click, a tap, keys, axes, the drawing list).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine;

public static class Engine
{
	public static readonly Dictionary<string, Action> Scenes = new Dictionary<string, Action>();
	public static readonly Dictionary<string, float> Axes = new Dictionary<string, float> { ["Horizontal"] = 0, ["Vertical"] = 0 };
	public static readonly HashSet<KeyCode> KeysDown = new HashSet<KeyCode>(), KeysUp = new HashSet<KeyCode>();
	public static readonly List<string> Drawing = new List<string>();
	public static (float x, float y)? ClickAt;
	public static GameObject TapOn;
	internal static readonly List<GameObject> objects = new List<GameObject>();
	static readonly List<Routine> routines = new List<Routine>();
	static HashSet<(GameObject, GameObject)> touching = new HashSet<(GameObject, GameObject)>();
	internal static double time;
	static long frame;
	internal static string levelToLoad;

	internal sealed class Routine
	{
		public MonoBehaviour owner;
		public IEnumerator body;
		public double due;
		public long frame;
	}

	public static double GameTime => time;

	public static List<GameObject> Active() => objects.Where(o => o.activeSelf).ToList();

	public static GameObject Find(string name) => Active().FirstOrDefault(o => o.name == name);

	public static void Start(string scene)
	{
		time = 0;
		Time.timeScale = 1;
		Axes["Horizontal"] = Axes["Vertical"] = 0;
		PlayerPrefs.values = null;
		Load(scene);
	}

	static void Load(string scene)
	{
		objects.ForEach(o => o.destroyed = true);
		objects.Clear();
		routines.Clear();
		touching.Clear();
		levelToLoad = null;
		Scenes[scene]();
		Console.WriteLine("level " + scene);
	}

	// Runs a routine up to its next yield, and keeps it while it has one.
	internal static void Step(Routine routine)
	{
		routines.Remove(routine);
		if (!routine.body.MoveNext())
			return;
		routine.due = time + ((routine.body.Current as WaitForSeconds)?.seconds ?? 0);
		routine.frame = frame;
		routines.Add(routine);
	}

	// As in Unity, Start comes before the frame's taps, and physics before Update, so that a tap in a
	// scene's first frame finds its scripts started and a position set in Update is the one shown.
	public static void Frame(float seconds)
	{
		frame++;
		Time.deltaTime = seconds * Time.timeScale;
		time += Time.deltaTime;
		Drawing.Clear();
		foreach (Component component in Components(false))
		{
			component.started = true;
			component.Send("Start", null);
		}
		TapOn?.Send("OnMouseDown");
		TapOn?.Send("OnClick");
		Components(true).OfType<Rigidbody>().ToList().ForEach(body => body.Move());
		Components(true).ForEach(component => component.Send("Update", null));
		foreach (Routine routine in routines.ToList())
			if (routine.owner.gameObject.destroyed)
				routines.Remove(routine);
			else if (routine.frame < frame && routine.due <= time)
				Step(routine);
		Collide();
		foreach (Component component in Components(true))
		{
			GUI.skin = null;
			component.Send("OnGUI", null);
		}
		foreach (GameObject due in objects.Where(o => o.destroyAt <= time).ToList())
		{
			due.destroyed = true;
			objects.Remove(due);
		}
		ClickAt = null;
		TapOn = null;
		KeysDown.Clear();
		KeysUp.Clear();
		if (levelToLoad != null)
			Load(levelToLoad);
	}

	static List<Component> Components(bool started) =>
		Active().SelectMany(o => o.components).Where(c => c.started == started).ToList();

	// Spheres that begin to overlap each get OnCollisionEnter naming the other.
	static void Collide()
	{
		List<GameObject> bodies = Active().Where(o => o.GetComponent<SphereCollider>() != null).ToList();
		HashSet<(GameObject, GameObject)> now = new HashSet<(GameObject, GameObject)>();
		for (int i = 0; i < bodies.Count; i++)
			for (int j = i + 1; j < bodies.Count; j++)
			{
				GameObject a = bodies[i], b = bodies[j];
				float reach = a.GetComponent<SphereCollider>().radius + b.GetComponent<SphereCollider>().radius;
				if (Vector3.Distance(a.transform.position, b.transform.position) >= reach)
					continue;
				now.Add((a, b));
				if (touching.Contains((a, b)))
					continue;
				a.Send("OnCollisionEnter", new Collision(b));
				b.Send("OnCollisionEnter", new Collision(a));
			}
		touching = now;
	}
}
