using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine's state is static, as Unity's is: one game at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Drives the game through the player's commands and scene building, and reads what it leaves.</summary>
public abstract class Play
{
	readonly StringWriter output = new StringWriter();
	Player player;

	protected string Output => output.ToString();

	protected void Start(string scene) => player = new Player(output, scene);

	/// <summary>Runs the commands; false once the game has quit.</summary>
	protected bool Do(params string[] lines)
	{
		var running = true;
		foreach (var line in lines) running = player.Run(line);
		return running;
	}

	protected static GameObject Obj(string name) => Engine.Find(name);

	protected static bool Shown(string name) => Obj(name).GetComponent<SpriteRenderer>().enabled;

	protected static bool Playing(string name) => Obj(name).GetComponent<AudioSource>()?.isPlaying ?? Obj(name).GetComponent<ParticleSystem>().isPlaying;

	protected static bool On<T>(string name) where T : Behaviour => Obj(name).GetComponent<T>().enabled;

	protected static Vector3 At(string name) => Obj(name).transform.position;

	protected static void Near(float expected, float actual) => Assert.InRange(actual, expected - 0.01f, expected + 0.01f);

	protected void Refused(string command, string why)
	{
		Do(command);
		Assert.EndsWith("refused: " + command.Split(' ')[1] + " " + why, Output.TrimEnd());
	}

	/// <summary>The step was left through LoadingScene with that number, and that scene is loaded.</summary>
	protected void Left(int number, string scene)
	{
		Assert.Equal(number, LoadingScene.SceneNumber);
		var loads = Output.Split('\n').Select(l => l.Trim()).Where(l => l.StartsWith("scene ")).ToList();
		Assert.Equal(new[] { "scene LoadingScene", "scene " + scene }, loads.Skip(loads.Count - 2));
		Assert.Equal(scene, Player.BuildList[Application.loadedLevel]);
	}

	protected void Next(int number, string scene)
	{
		Do("click nextbutton", "wait 0.6");
		Left(number, scene);
	}

	protected void Escape(int number, string scene)
	{
		Do("key Escape", "wait 0.1");
		Left(number, scene);
		Assert.Equal(1, GameManager.Instance.place_selected);
	}
}
