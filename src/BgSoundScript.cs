using UnityEngine;

public class BgSoundScript : MonoBehaviour {

	// The music object that was kept first; the copy that each later visit to the menu builds gives way to it.
	public static BgSoundScript Instance;


	// Use this for initialization
	void Start () {

		if (Instance != null) {
			Destroy(gameObject);
			return;
		}
		Instance = this;
		// Keeps the music object alive across scene loads, which works only on a root object.
		DontDestroyOnLoad(gameObject);


	}

	// Update is called once per frame
	void Update () {

	}

}
