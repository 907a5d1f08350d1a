// Stand-in for the Unity engine (UnityEngine.dll), not the engine itself: the scene's objects and
// their components, with only the members that src/ and host/ call. Engine runs their frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public class Object
{
	public string name { get; set; }

	static GameObject Owner(Object obj) => obj as GameObject ?? ((Component)obj).gameObject;

	public static Object Instantiate(Object original)
	{
		GameObject source = Owner(original);
		GameObject copy = new GameObject(source.name + "(Clone)") { tag = source.tag };
		copy.components = source.components.Select(c => c.CopyTo(copy)).ToList();
		return original is Component ? copy.GetComponent(original.GetType()) : copy;
	}

	public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
	{
		Object copy = Instantiate(original);
		Owner(copy).transform.position = position;
		return copy;
	}

	public static void Destroy(Object obj, float t = 0)
	{
		// Only a GameObject is accepted here, and a component fails the cast. Unity's Destroy
		// would remove just that component.
		GameObject target = (GameObject)obj;
		target.destroyAt = Math.Min(target.destroyAt, Engine.time + t);
	}

	public static Object FindObjectOfType(Type type) =>
		Engine.Active().SelectMany(o => o.components).FirstOrDefault(type.IsInstanceOfType);
}

public sealed class GameObject : Object
{
	internal List<Component> components = new List<Component>();
	internal double destroyAt = double.PositiveInfinity;
	internal bool destroyed;
	public string tag = "Untagged";

	public GameObject(string name)
	{
		this.name = name;
		AddComponent<Transform>();
		Engine.objects.Add(this);
	}

	public bool activeSelf { get; private set; } = true;
	public Transform transform => (Transform)components[0];

	public void SetActive(bool value) => activeSelf = value;

	public T AddComponent<T>() where T : Component, new()
	{
		T component = new T { gameObject = this };
		components.Add(component);
		return component;
	}

	public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));

	internal Component GetComponent(Type type) => components.FirstOrDefault(type.IsInstanceOfType);

	public static GameObject FindWithTag(string tag) => FindGameObjectsWithTag(tag).FirstOrDefault();

	public static GameObject[] FindGameObjectsWithTag(string tag) => Engine.Active().Where(o => o.tag == tag).ToArray();

	/// <summary>
	/// In this stub a message that no component has is skipped silently. Unity's SendMessage logs
	/// an error by default when nothing receives the message.
	/// </summary>
	public void SendMessage(string methodName) => Send(methodName);

	internal void Send(string methodName, object value = null)
	{
		foreach (Component component in components.ToList())
			component.Send(methodName, value);
	}
}

public class Component : Object
{
	static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
	internal bool started;

	public GameObject gameObject { get; internal set; }
	public Transform transform => gameObject.transform;
	public string tag => gameObject.tag;
	public AudioSource audio => GetComponent<AudioSource>();
	public Rigidbody rigidbody => GetComponent<Rigidbody>();
	public Animation animation => GetComponent<Animation>();

	public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();

	internal Component CopyTo(GameObject owner)
	{
		Component copy = (Component)MemberwiseClone();
		copy.gameObject = owner;
		copy.started = false;
		return copy;
	}

	// The method of that name, public or not, as Unity finds its messages; null when there is none.
	internal MethodInfo Method(string name)
	{
		(Type, string) key = (GetType(), name);
		if (!methods.TryGetValue(key, out MethodInfo method))
			methods[key] = method = GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
		return method;
	}

	internal void Send(string name, object value)
	{
		MethodInfo method = Method(name);
		method?.Invoke(this, method.GetParameters().Length == 0 ? null : new[] { value });
	}
}

public class Transform : Component
{
	public Vector3 position;

	// The rotation is not kept: nothing reads it, and there is no renderer.
	public void LookAt(Transform target) { }
}

public class MonoBehaviour : Component
{
	/// <summary>
	/// This stub returns nothing, while Unity's StartCoroutine returns a Coroutine.
	/// </summary>
	public void StartCoroutine(string methodName) => StartCoroutine((IEnumerator)Method(methodName).Invoke(this, null));

	public void StartCoroutine(IEnumerator routine) => Engine.Step(new Engine.Routine { owner = this, body = routine });
}

public class Rigidbody : Component
{
	public Vector3 velocity;
	Vector3 force;

	public void AddForce(Vector3 force) => this.force += force;

	/// <summary>
	/// Only the added force and the velocity move the body, with no gravity. Unity's default
	/// Rigidbody falls under gravity.
	/// </summary>
	internal void Move()
	{
		velocity += force * Time.deltaTime;
		force = new Vector3();
		transform.position += velocity * Time.deltaTime;
	}
}

public class SphereCollider : Component
{
	public float radius = 0.5f;
}

public class Collision
{
	internal Collision(GameObject other) => gameObject = other;

	public GameObject gameObject { get; }
	public Transform transform => gameObject.transform;
}

public class AudioSource : Component
{
	public void PlayOneShot(AudioClip clip, float volumeScale = 1) => Console.WriteLine("sound " + clip.name);
}

public class Animation : Component
{
	string playing;

	// There is no clip data, so nothing moves and a clip once started plays on.
	public void Play(string animation)
	{
		if (playing != animation)
			Console.WriteLine("animation " + (playing = animation));
	}
}

// Assets are blank placeholders: a name and no art.
public class GUISkin : Object { }
public class Texture : Object { }
public class AudioClip : Object { }
public class AnimationClip : Object { }

public class WaitForSeconds
{
	internal readonly float seconds;

	public WaitForSeconds(float seconds) => this.seconds = seconds;
}
