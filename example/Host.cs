// The example's console: starts the game at scene 0 and turns typed commands into frames, clicks,
// taps, keys and triggers (see README.md).
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine;
using Object = UnityEngine.Object;

public static class Host
{
	public static void Main()
	{
		Scenes.Register();
		// LoadLevel only records the index, and the Frame after it builds scene 0 at its end, so
		// that scene's Start and Update calls come with the first command that runs a frame.
		Application.LoadLevel(0);
		Engine.Frame();
		// A command that throws only prints its message and the loop goes on; preferences reach
		// the file only after input ends.
		for (string line; (line = Console.ReadLine()) != null;)
			try { Exec(line); }
			catch (Exception e) { Console.WriteLine("error: " + e.Message); }
		PlayerPrefs.Save();
	}

	public static void Exec(string line)
	{
		// Splits on spaces but keeps a quoted run whole without its quotes: send "Game play Sound"
		// Foo 3 gives send, Game play Sound, Foo and 3; a missing word later throws when it is
		// indexed.
		var w = Regex.Matches(line, "\"([^\"]*)\"|\\S+").Select(m => m.Groups[1].Success ? m.Groups[1].Value : m.Value).ToArray();
		if (w.Length == 0) return;
		Console.WriteLine("> " + line);
		switch (w[0])
		{
			// Runs round(seconds / 0.02) frames, so wait 1 runs 50.
			case "wait": Engine.Run(float.Parse(w[1], CultureInfo.InvariantCulture)); break;
			case "send": Send(w[1], w[2], w.Length > 3 ? w[3] : null); Engine.Frame(); break;
			// Frame clears mouseDown after Updates and coroutines, so a tap lasts exactly one
			// frame; key works the same way.
			case "tap": Input.mousePosition = new Vector3(float.Parse(w[1]), float.Parse(w[2]), 0); Input.mouseDown = true; Engine.Frame(); break;
			case "key": Input.keyReleased = Enum.Parse<KeyCode>(w[1]); Engine.Frame(); break;
			case "show": Show(w[1]); break;
			case "prefs": Console.WriteLine("LevelNo=" + PlayerPrefs.GetInt("LevelNo") + " UnLockedLevels=" + PlayerPrefs.GetInt("UnLockedLevels")); break;
			default: throw new ArgumentException("unknown command " + w[0]);
		}
	}

	/// <summary>
	/// Unlike GameObject.Find, this also finds inactive objects; the first one created with that
	/// name wins.
	/// </summary>
	static GameObject Named(string name) => Engine.Objects.FirstOrDefault(g => g.name == name) ?? throw new ArgumentException("no object " + name);

	// What a button, trigger or collision delivers: an int, or the named object's component of the
	// parameter's type, or a Collision with it.
	static void Send(string target, string method, string arg)
	{
		var receiver = GameObject.Find(target) ?? throw new ArgumentException("no active object " + target);
		object value = null;
		if (int.TryParse(arg, out int n)) value = n;
		else if (arg != null)
		{
			// The parameter type comes from the first MonoBehaviour on the receiver that declares
			// the method; if none declares it, or the method has no parameter, this throws.
			var type = receiver.GetComponents<MonoBehaviour>().Select(b => b.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
				.First(m => m != null).GetParameters()[0].ParameterType;
			// If the named object has no component of that type, null is sent.
			value = type == typeof(Collision) ? new Collision(Named(arg)) : Named(arg).GetComponent(type);
		}
		receiver.SendMessage(method, value);
	}

	static void Show(string name)
	{
		var g = Named(name);
		Console.WriteLine(name + (g.activeInHierarchy ? " active" : " inactive"));
		foreach (var c in g.GetComponents<Component>())
			Console.WriteLine("  " + c.GetType().Name + ": " + string.Join(", ", c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance).Select(f => f.Name + "=" + Value(f.GetValue(c)))));
	}

	/// <summary>
	/// Nulls and destroyed objects print as null, and arrays nest in brackets: two sprites with the
	/// second destroyed print [normal1 null].
	/// </summary>
	static string Value(object v) => v is Array a ? "[" + string.Join(" ", a.Cast<object>().Select(Value)) + "]" : v == null || v is Object o && !o ? "null" : v.ToString();
}
