using UnityEngine;

/// <summary>
/// The game's shared state, one instance for the whole run: the drag start position and the
/// counters the steps keep across scene loads.
/// </summary>
public class GameManager {

	public static GameManager Instance = new GameManager ();

	public Vector3 old_position;
	public int eggscount;
	public int place_selected;
	public int danaycount;
	public int cone;
	public int SceneCount;
}
