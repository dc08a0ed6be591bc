using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// The loading step between scenes. Callers set SceneNumber before they load this scene; it then
/// loads scene1 to scene9 for 1 to 9, and the menu for anything else (0 from scene1's Escape, 100
/// after the last step).
/// </summary>
public class LoadingScene : MonoBehaviour {

	public static int SceneNumber;

	void Start () {
		SceneManager.LoadScene (SceneNumber >= 1 && SceneNumber <= 9 ? "scene" + SceneNumber : "mainscene");
	}
}
