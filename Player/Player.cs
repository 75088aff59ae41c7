// The host's part that a Unity scene and player do. It builds the scene of one script of src/,
// runs the frame loop and hands on the clicks, keys and trigger events that it reads, one command a line.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// Reads text commands, one per line, and drives a single scene built from the named script type,
/// turning each command into simulated frames or a direct message to an object. Construction resets
/// the shared static engine state and builds the root object, and Make recursively creates objects
/// for the script's empty fields. Frame sets the static Input state and sends Start once, before
/// the first Update. It then sends the trigger or hover message, then Update and OnGUI to every
/// object in creation order. A level asked by a script is printed and stops the loop through ended.
/// </summary>
public class Player {
	// A GameObject field whose users cast it to a script of src/ carries that script.
	static readonly Dictionary<string, Type> carried = new Dictionary<string, Type> {
		["triggerLvl"] = typeof(Trigger1), ["key"] = typeof(Unlock), ["torchGround"] = typeof(TorchGround) };
	/// <summary>
	/// Every made object gets one of each, so GetComponent for any of these types finds a component
	/// on any object.
	/// </summary>
	static readonly Type[] engineComponents = { typeof(Renderer), typeof(Light), typeof(Rigidbody), typeof(Collider),
		typeof(GUITexture), typeof(Animation), typeof(AudioSource), typeof(ParticleEmitter), typeof(ParticleSystem) };

	/// <summary>
	/// Pre-order: an object is added before the objects made for its fields, and frames message
	/// objects in this order.
	/// </summary>
	public readonly List<GameObject> objects = new List<GameObject>();
	public bool ended;
	bool started;

	public Player(Type script) {
		// Fixed step, so a script moving 35 units per second covers 0.7 per frame.
		Time.deltaTime = 0.02f;
		// These statics outlive a Player; clearing this keeps a level asked in an earlier scene
		// from ending the new one at once.
		Application.levelAsked = null;
		Make(script.Name, script);
	}

	public static void Main(string[] args) {
		var script = typeof(Trigger1).Assembly.GetType(args.Length == 1 ? args[0] : "");
		if (script == null || !script.IsSubclassOf(typeof(MonoBehaviour))) {
			Console.WriteLine("usage: dotnet run --project Player -- SCRIPT (a class of src/)");
			return;
		}
		var player = new Player(script);
		string line;
		while (!player.ended && (line = Console.ReadLine()) != null) {
			player.Run(line);
		}
	}

	/// <summary>An object with the engine components and the script, each empty object field of the
	/// script set to an object of that name, then Awake.</summary>
	GameObject Make(string name, Type script) {
		var made = new GameObject(name);
		objects.Add(made);
		foreach (var type in engineComponents) {
			made.AddComponent(type);
		}
		if (script != null) {
			var behaviour = made.AddComponent(script);
			foreach (var field in script.GetFields()) {
				// Only public fields still null are filled, so a value the script set itself is
				// kept; a Component-typed field gets that component of a new object named after
				// the field.
				if (field.GetValue(behaviour) == null && (field.FieldType == typeof(GameObject) || field.FieldType.IsSubclassOf(typeof(Component)))) {
					// The carried table gives the field object its own script, whose empty fields
					// are filled in turn; other names get an object with only engine components.
					var fieldObject = Make(field.Name, carried.GetValueOrDefault(field.Name));
					field.SetValue(behaviour, field.FieldType == typeof(GameObject) ? fieldObject : fieldObject.GetComponent(field.FieldType));
				}
			}
		}
		// Field objects get Awake inside the recursion, so they wake before their owner.
		made.SendMessage("Awake");
		return made;
	}

	public void Run(string line) {
		// Repeated spaces are dropped, so a blank line gives no words and reaches case null.
		var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		var target = words.Length > 1 ? objects.Find(o => o.name == words[1]) : null;
		float x = 0, y = 0, z = 0;
		switch (words.FirstOrDefault()) {
			// A count of zero or less runs no frame; a non-number falls to unknown command.
			case "frames" when words.Length == 2 && int.TryParse(words[1], out int count):
				for (; count > 0 && !ended; count--) {
					Frame();
				}
				break;
			case "key" when words.Length == 2:
				// Lower-cased, so "key V" and "key v" press the same key.
				Frame(key: words[1].ToLowerInvariant());
				break;
			// Placed ahead of the single-command cases so a name that matches no object is
			// reported instead of reaching them with a null target.
			case "click" or "hover" or "enter" or "exit" or "send" or "move" when target == null && words.Length > 1:
				Console.WriteLine("no object named " + words[1]);
				break;
			case "click" when words.Length == 2:
				Frame(over: target, click: true);
				break;
			case "hover" when words.Length == 2:
				Frame(over: target);
				break;
			case "enter" when words.Length == 2:
				Frame(trigger: target, triggerEvent: "OnTriggerEnter");
				break;
			case "exit" when words.Length == 2:
				Frame(trigger: target, triggerEvent: "OnTriggerExit");
				break;
			case "send" when words.Length == 3:
				// Runs outside any frame: no Update or OnGUI, but a LoadLevel it causes still ends
				// the run.
				target.SendMessage(words[2]);
				AskedLevel();
				break;
			case "move" when words.Length == 5 && float.TryParse(words[2], out x) && float.TryParse(words[3], out y) && float.TryParse(words[4], out z):
				target.transform.position = new Vector3(x, y, z);
				break;
			case "show" when words.Length == 1:
				Show();
				break;
			case null:
				break;
			default:
				Console.WriteLine("unknown command: " + line);
				break;
		}
	}

	void Frame(GameObject over = null, bool click = false, string key = null, GameObject trigger = null, string triggerEvent = null) {
		// Replaced every frame, so a click or key lasts only the frame it came with.
		Input.buttonsDown.Clear();
		if (click) {
			Input.buttonsDown.Add(0);
		}
		Input.keyDown = key;
		if (!started) {
			started = true;
			SendAll("Start");
		}
		trigger?.SendMessage(triggerEvent);
		over?.SendMessage("OnMouseOver");
		SendAll("Update");
		// Cleared just before OnGUI, so afterwards labels holds only this frame's labels.
		GUI.labels.Clear();
		SendAll("OnGUI");
		AskedLevel();
	}

	void SendAll(string message) {
		foreach (var o in objects) {
			o.SendMessage(message);
		}
	}

	void AskedLevel() {
		// The index is printed instead of loading a scene, and ended stops further frames and
		// input.
		if (Application.levelAsked is int level) {
			Console.WriteLine("LoadLevel " + level);
			ended = true;
		}
	}

	void Show() {
		foreach (var o in objects) {
			Console.WriteLine($"{o.name} position {o.transform.position} rotation {o.transform.rotation} scale {o.transform.localScale}");
			foreach (var c in o.components) {
				// Lists each component's public fields with their values; object fields print as
				// their name.
				Console.WriteLine("  " + c.GetType().Name + string.Concat(c.GetType().GetFields().Select(f => $" {f.Name}={f.GetValue(c)}")));
			}
		}
		foreach (var label in GUI.labels) {
			Console.WriteLine("label: " + label);
		}
	}
}
