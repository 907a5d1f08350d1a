// Stand-in for the Unity engine (UnityEngine.dll), not the engine itself: values, time, input, GUI,
// PlayerPrefs and the Android bridge, with only the members that src/ and host/ call.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine;

public struct Vector3
{
	public float x, y, z;

	public Vector3(float x, float y, float z)
	{
		this.x = x;
		this.y = y;
		this.z = z;
	}

	public float magnitude => (float)Math.Sqrt(x * x + y * y + z * z);

	public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
	public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
	public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);

	public static float Distance(Vector3 a, Vector3 b) => (a - b).magnitude;

	public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
	{
		float distance = Distance(current, target);
		return distance <= maxDistanceDelta ? target : current + (target - current) * (maxDistanceDelta / distance);
	}

	public static Vector3 Lerp(Vector3 a, Vector3 b, float t) => a + (b - a) * Math.Clamp(t, 0, 1);

	public override string ToString() => $"({x:0.00}, {y:0.00}, {z:0.00})";
}

public struct Quaternion
{
	public static Quaternion identity => new Quaternion();
}

public struct Rect
{
	public float x, y, width, height;

	public Rect(float x, float y, float width, float height)
	{
		this.x = x;
		this.y = y;
		this.width = width;
		this.height = height;
	}

	public override string ToString() => $"({x}, {y}, {width}, {height})";
}

public static class Random
{
	static readonly System.Random source = new System.Random();

	public static int Range(int min, int max) => source.Next(min, max);
}

public static class Time
{
	public static float timeScale = 1;
	public static float deltaTime { get; internal set; }
}

public static class Screen
{
	/// <summary>
	/// This stub fixes the screen at 1280 by 720, while Unity reports the real screen size.
	/// </summary>
	public static int width => 1280;
	public static int height => 720;
}

/// <summary>
/// This stub has only these two keys, while Unity's KeyCode has many more.
/// </summary>
public enum KeyCode { Z, Mouse0 }

public static class Input
{
	/// <summary>
	/// This stub returns the set value at once, while Unity smooths keyboard axes toward their
	/// target over several frames.
	/// </summary>
	public static float GetAxis(string axisName) => Engine.Axes[axisName];
	public static bool GetKeyDown(KeyCode key) => Engine.KeysDown.Contains(key);
	public static bool GetKeyUp(KeyCode key) => Engine.KeysUp.Contains(key);
}

// Each call adds a line to the frame's drawing list: kind, skin, Rect, text or texture.
public static class GUI
{
	public static GUISkin skin;

	public static void Label(Rect position, string text) => Draw("Label", position, text);
	public static void Box(Rect position, string text) => Draw("Box", position, text);
	public static void DrawTexture(Rect position, Texture image) => Draw("DrawTexture", position, image.name);

	public static bool Button(Rect position, string text)
	{
		Draw("Button", position, text);
		// This stub returns true in the frame a click lands inside the Rect, counting the left and
		// top edges but not the right and bottom. Unity's Button reports a press that is released
		// over the button.
		return Engine.ClickAt is (float x, float y) && x >= position.x && x < position.x + position.width
			&& y >= position.y && y < position.y + position.height;
	}

	static void Draw(string kind, Rect position, string text) =>
		Engine.Drawing.Add($"{kind} {skin?.name ?? "-"} {position} {text}".TrimEnd());
}

// Kept in memory; Save writes playerprefs.txt in the working folder, read back at first use.
public static class PlayerPrefs
{
	/// <summary>
	/// This stub keeps PlayerPrefs as key=value lines in a text file, while Unity keeps them in a
	/// platform store.
	/// </summary>
	const string path = "playerprefs.txt";
	internal static Dictionary<string, string> values;

	static Dictionary<string, string> Values => values ??= File.Exists(path)
		? File.ReadAllLines(path).Select(line => line.Split('=', 2)).ToDictionary(pair => pair[0], pair => pair[1])
		: new Dictionary<string, string>();

	public static int GetInt(string key) => Values.TryGetValue(key, out string text) && int.TryParse(text, out int value) ? value : 0;
	public static float GetFloat(string key) => Values.TryGetValue(key, out string text) && float.TryParse(text, out float value) ? value : 0;
	public static void SetInt(string key, int value) => Values[key] = value.ToString();
	public static void SetFloat(string key, float value) => Values[key] = value.ToString();
	public static void Save() => File.WriteAllLines(path, Values.Select(pair => pair.Key + "=" + pair.Value));
}

public static class Application
{
	public static void LoadLevel(string name) => Engine.levelToLoad = name;
}

public static class Debug
{
	public static void Log(object message) => Console.WriteLine(message);
}

// There is no Java side: the object only says what it was built with.
public class AndroidJavaObject
{
	public AndroidJavaObject(string className, params object[] args) =>
		Console.WriteLine($"java {className}({string.Join(", ", args)})");
}
