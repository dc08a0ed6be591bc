// The host's part that Unity's player does: it starts at a scene and turns typed commands, one a line,
// into frames of pointer and key input (shared/engine.md, "The player"). Scenes.cs builds the scenes.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;

public class Player
{
	/// <summary>The build list: a scene's index here is its Application.loadedLevel.</summary>
	public static readonly string[] BuildList =
		{ "mainscene", "LoadingScene", "scene1", "scene2", "scene3", "scene4", "scene5", "scene6", "scene7", "scene8", "scene9", "tk2dDemo" };

	/// <summary>How far the pointer moves in one frame of a drag, in units.</summary>
	const float DragStep = 0.2f;

	readonly TextWriter output;

	/// <summary>A new run of the game: fresh engine and game state, at the scene named.</summary>
	public Player(TextWriter output, string scene = "mainscene")
	{
		this.output = output;
		Engine.Reset(output);
		Engine.BuildList = BuildList;
		Scenes.Register();
		GameManager.Instance = new GameManager();
		LoadingScene.SceneNumber = 0;
		BgSoundScript.Instance = null;
		Engine.Load(scene);
	}

	public static void Main(string[] args)
	{
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		var player = new Player(Console.Out, args.Length > 0 ? args[0] : "mainscene");
		for (string line; !Engine.Quit && (line = Console.ReadLine()) != null;) player.Run(line);
	}

	/// <summary>Runs one command; false once the game has quit.</summary>
	public bool Run(string line)
	{
		var words = Regex.Matches(line, "\"([^\"]*)\"|(\\S+)").Select(m => m.Groups[1].Success ? m.Groups[1].Value : m.Groups[2].Value).ToList();
		if (words.Count == 0) return !Engine.Quit;
		if (words[0] == "click" && words.Count == 2) Drag(words[1], new List<string>());
		else if (words[0] == "drag" && words.Count > 2) Drag(words[1], words.Skip(2).ToList());
		else if (words[0] == "key" && words.Count == 2 && Enum.TryParse<KeyCode>(words[1], out var key)) Engine.Frame(key);
		else if (words[0] == "wait" && words.Count == 2 && double.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out var seconds))
			for (int frames = (int)Math.Round(seconds * 30); frames > 0 && !Engine.Quit; frames--) Engine.Frame();
		else if (words[0] == "show" && words.Count == 2) Show(words[1]);
		else output.WriteLine("unknown command: " + line);
		return !Engine.Quit;
	}

	/// <summary>Presses on the item, moves the pointer to each target in turn, and releases; a click has no targets.</summary>
	void Drag(string name, List<string> targets)
	{
		var item = Reach(name, true);
		if (item == null || targets.Any(target => Reach(target, false) == null)) return;
		Engine.Pointer = item.transform.position;
		Engine.PointerHeld = true;
		Engine.Frame();
		foreach (var target in targets)
		{
			var goal = GameObject.Find(target)?.transform.position ?? Engine.Pointer;
			while (!Engine.Quit)
			{
				float dx = goal.x - Engine.Pointer.x, dy = goal.y - Engine.Pointer.y, distance = (float)Math.Sqrt(dx * dx + dy * dy);
				if (distance < 0.0001f) break;
				var step = Math.Min(1f, DragStep / distance);
				Engine.Pointer = new Vector3(Engine.Pointer.x + dx * step, Engine.Pointer.y + dy * step);
				Engine.Frame();
			}
		}
		Engine.PointerHeld = false;
		if (!Engine.Quit) Engine.Frame();
	}

	/// <summary>The object, where a finger could reach it; else prints why not.</summary>
	GameObject Reach(string name, bool pressing)
	{
		var go = GameObject.Find(name);
		var why = go == null ? "can't be found"
			: !Engine.OnScreen(go.transform.position) ? "lies off the screen"
			: pressing && !(go.GetComponent<BoxCollider>() is BoxCollider box && box.enabled) ? "has no enabled collider"
			: null;
		if (why != null) output.WriteLine("refused: " + name + " " + why);
		return why == null ? go : null;
	}

	void Show(string name)
	{
		var go = Engine.Find(name);
		if (go == null)
		{
			output.WriteLine(name + " can't be found");
			return;
		}
		var t = go.transform;
		var line = name + (go.activeInHierarchy ? " active" : " inactive") + " position " + t.position + " scale " + t.localScale + " angles " + t.eulerAngles;
		foreach (var c in go.GetComponents<Component>().Where(c => !(c is Transform)))
			line += " | " + c.GetType().Name
				+ (c is Behaviour b ? (b.enabled ? " on" : " off") : "")
				+ (c is AudioSource a ? (a.isPlaying ? " playing" : " stopped") : "")
				+ (c is ParticleSystem p ? (p.isPlaying ? " playing" : " stopped") : "")
				+ (c is SpriteRenderer r && r.sprite != null ? " sprite " + r.sprite.name : "");
		output.WriteLine(line);
	}
}
