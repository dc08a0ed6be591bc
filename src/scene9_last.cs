/*
 * Runs the scene's final step-by-step sequence: two trigger hits and a chain of coroutines each
 * play sounds and particles, tween objects with iTween, and then switch on the next hint sprite
 * and button. Steps open one another by enabling colliders, tk2dButton components and sprites, so
 * play goes bool, cone, handle, h1, h2, h3, then the next button. Every object is found by name
 * with GameObject.Find each time, so names in the scene must match exactly and the objects must be
 * active. Escape leaves through LoadingScene with scene number 8.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections;

public class scene9_last : MonoBehaviour
{

	// Use this for initialization
	void Start ()
	{
		// Forces a 3:2 aspect ratio on the main camera whatever the screen shape.
		Camera.main.aspect = 1.5f;
		DorbeVan.ShowAddBanner (DorbeVan.TeldetixAdPostion.BottomCenter);
	}
	
	/// <summary>
	/// Unity runs a trigger callback that returns IEnumerator as a coroutine, so the waits below
	/// pause only this sequence. Only the object named collider1 reacts, and each branch is chosen
	/// by the name of the object that entered.
	/// </summary>
	IEnumerator OnTriggerEnter (Collider col)
	{
		if (this.gameObject.transform.name == "collider1" && col.gameObject.transform.name == "bool") {
			// Removing Drag2 and the collider stops the player dragging the object again and keeps
			// a second trigger from restarting the sequence partway through.
			Destroy (col.gameObject.GetComponent<Drag2> ());
			col.gameObject.GetComponent<BoxCollider> ().enabled = false;
			GameObject.Find ("handd").GetComponent<SpriteRenderer> ().enabled = false;
			iTween.MoveTo (GameObject.Find ("bool"), iTween.Hash ("x", -3.83f, "y", 1.98f, "easetype", iTween.EaseType.linear, "time", 0.5f, "islocal", true));
			iTween.RotateTo (GameObject.Find ("bool"), iTween.Hash ("z", -40f, "easetype", iTween.EaseType.linear, "time", 0.5f, "islocal", true));
			// The 0.7 s wait outlasts the 0.5 s move and tilt, so the pouring effects start once
			// the object has settled.
			yield return new WaitForSeconds (0.7f);
			GameObject.Find ("danay").GetComponent<ParticleSystem> ().Play ();
			GameObject.Find ("fill").GetComponent<AudioSource> ().Play ();
			yield return new WaitForSeconds (1f);
			iTween.ScaleTo (GameObject.Find ("mix"), iTween.Hash ("x", 0.0f, "y", 0.0f, "easetype", iTween.EaseType.linear, "time", 3f, "islocal", true));
			// 3.5 s covers the 3 s shrink of mix plus a margin before the effects stop.
			yield return new WaitForSeconds (3.5f);
			GameObject.Find ("danay").GetComponent<ParticleSystem> ().Stop ();
			GameObject.Find ("fill").GetComponent<AudioSource> ().Stop ();
			// Moves the target zone to (3.44, -2.4), beside the spot (3.8, -2.51) where the cone
			// branch snaps the cone, while bool slides away to x -8.
			iTween.MoveTo (GameObject.Find ("collider1"), iTween.Hash ("x", 3.44f, "y", -2.4f, "easetype", iTween.EaseType.linear, "time", 0.5f, "islocal", true));
			iTween.MoveTo (GameObject.Find ("bool"), iTween.Hash ("x", -8.0f, "easetype", iTween.EaseType.linear, "time", 1f, "islocal", true));
			yield return new WaitForSeconds (0.7f);
			GameObject.Find ("stars").GetComponent<AudioSource> ().Play ();
			GameObject.Find ("comp1").GetComponent<ParticleSystem> ().Play ();
			// Enabling the cone's collider and its hint hand opens the next step.
			GameObject.Find ("cone").GetComponent<BoxCollider> ().enabled = true;
			GameObject.Find ("handd1").GetComponent<SpriteRenderer> ().enabled = true;
		}
		// Second branch: the cone is locked the same way as bool and snapped into place, then the
		// handle button and its hint are enabled.
		if (this.gameObject.transform.name == "collider1" && col.gameObject.transform.name == "cone") {
			Destroy (col.gameObject.GetComponent<Drag2> ());
			col.gameObject.GetComponent<BoxCollider> ().enabled = false;
			GameObject.Find ("handd1").GetComponent<SpriteRenderer> ().enabled = false;
			iTween.MoveTo (GameObject.Find ("cone"), iTween.Hash ("x", 3.8f, "y", -2.51f, "easetype", iTween.EaseType.linear, "time", 0.5f, "islocal", true));
			yield return new WaitForSeconds (0.7f);
			GameObject.Find ("stars").GetComponent<AudioSource> ().Play ();
			GameObject.Find ("comp").GetComponent<ParticleSystem> ().Play ();
			GameObject.Find ("handle").GetComponent<tk2dButton> ().enabled = true;
			GameObject.Find ("handd2").GetComponent<SpriteRenderer> ().enabled = true;
		}
	}

	/// <summary>
	/// Handle step: its own button and hint are turned off first, so repeated taps cannot start
	/// overlapping runs, then the cone is filled.
	/// </summary>
	IEnumerator handle11 ()
	{
		GameObject.Find ("click1").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("hit1").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("handle").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("handd2").GetComponent<SpriteRenderer> ().enabled = false;
		iTween.RotateTo (GameObject.Find ("handle"), iTween.Hash ("z", 30f, "easetype", iTween.EaseType.linear, "time", 0.5f, "islocal", true));
		yield return new WaitForSeconds (0.7f);
		GameObject.Find ("fill").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("danay2").GetComponent<ParticleSystem> ().Play ();
		yield return new WaitForSeconds (1f);
		// The 4 s wait lets the 3 s cream scale finish before the pour sound and particles stop.
		iTween.ScaleTo (GameObject.Find ("cream"), iTween.Hash ("y", 1f, "easetype", iTween.EaseType.linear, "time", 3f, "islocal", true));
		yield return new WaitForSeconds (4f);
		GameObject.Find ("fill").GetComponent<AudioSource> ().Stop ();
		GameObject.Find ("danay2").GetComponent<ParticleSystem> ().Stop ();
		GameObject.Find ("stars").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("comp").GetComponent<ParticleSystem> ().Play ();
		yield return new WaitForSeconds (1f);
		// The camera pans to x 9.56 over 2 s while the cone bounces to 7.01; the 2 s wait lets
		// both finish before the chocohand hint appears.
		iTween.MoveTo (GameObject.Find ("tk2dCamera"), iTween.Hash ("x", 9.56f, "easetype", iTween.EaseType.linear, "time", 2f, "islocal", true));
		iTween.MoveTo (GameObject.Find ("cone"), iTween.Hash ("x", 7.01f, "easetype", iTween.EaseType.easeInOutBounce, "time", 1.5f, "islocal", true));
		yield return new WaitForSeconds (2f);
		GameObject.Find ("chocohand").GetComponent<SpriteRenderer> ().enabled = true;
	}

	/// <summary>
	/// hh, hh2 and hh3 share one pattern: hide the hint and the button, show the used sprite (h11,
	/// h22, h33), pour for 3 s with an Animator switched on after 1 s, celebrate, then move on.
	/// </summary>
	IEnumerator hh ()
	{
		GameObject.Find ("click1").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("hit2").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("chocohand").GetComponent<SpriteRenderer> ().enabled = false;
		GameObject.Find ("h1").GetComponent<SpriteRenderer> ().enabled = false;
		GameObject.Find ("h1").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("h11").GetComponent<SpriteRenderer> ().enabled = true;
		GameObject.Find ("choco").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("fill").GetComponent<AudioSource> ().Play ();
		yield return new WaitForSeconds (1f);
		GameObject.Find ("choco1").GetComponent<Animator> ().enabled = true;
		yield return new WaitForSeconds (2f);
		GameObject.Find ("fill").GetComponent<AudioSource> ().Stop ();
		GameObject.Find ("choco").GetComponent<ParticleSystem> ().Stop ();
		GameObject.Find ("stars").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("comp").GetComponent<ParticleSystem> ().Play ();
		yield return new WaitForSeconds (1f);
		// Each topping step shifts the cone right by about 3 units, 7.01 to 9.94 here and then
		// 12.96 in hh2, matching the camera's new view.
		iTween.MoveTo (GameObject.Find ("cone"), iTween.Hash ("x", 9.94f, "easetype", iTween.EaseType.easeInOutBounce, "time", 1.5f, "islocal", true));
		yield return new WaitForSeconds (1f);
		GameObject.Find ("h2").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("jellyhand").GetComponent<SpriteRenderer> ().enabled = true;
	}

	/// <summary>
	/// Second topping step, with the same timings as hh; it ends by enabling h3 and the sparkhand
	/// hint.
	/// </summary>
	IEnumerator hh2 ()
	{
		GameObject.Find ("click1").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("hit3").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("jellyhand").GetComponent<SpriteRenderer> ().enabled = false;
		GameObject.Find ("h2").GetComponent<SpriteRenderer> ().enabled = false;
		GameObject.Find ("h2").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("h22").GetComponent<SpriteRenderer> ().enabled = true;
		GameObject.Find ("jello").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("fill").GetComponent<AudioSource> ().Play ();
		yield return new WaitForSeconds (1f);
		GameObject.Find ("jell1").GetComponent<Animator> ().enabled = true;
		yield return new WaitForSeconds (2f);
		GameObject.Find ("fill").GetComponent<AudioSource> ().Stop ();
		GameObject.Find ("jello").GetComponent<ParticleSystem> ().Stop ();
		GameObject.Find ("stars").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("comp").GetComponent<ParticleSystem> ().Play ();
		yield return new WaitForSeconds (1f);
		iTween.MoveTo (GameObject.Find ("cone"), iTween.Hash ("x", 12.96f, "easetype", iTween.EaseType.easeInOutBounce, "time", 1.5f, "islocal", true));
		yield return new WaitForSeconds (1f);
		GameObject.Find ("h3").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("sparkhand").GetComponent<SpriteRenderer> ().enabled = true;
	}

	/// <summary>
	/// Last topping step; instead of enabling another button it ends by bouncing the next button
	/// into view at y -2.4.
	/// </summary>
	IEnumerator hh3 ()
	{
		GameObject.Find ("click1").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("hit4").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("sparkhand").GetComponent<SpriteRenderer> ().enabled = false;
		GameObject.Find ("h3").GetComponent<SpriteRenderer> ().enabled = false;
		GameObject.Find ("h3").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("h33").GetComponent<SpriteRenderer> ().enabled = true;
		GameObject.Find ("sparko").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("fill").GetComponent<AudioSource> ().Play ();
		yield return new WaitForSeconds (1f);
		GameObject.Find ("spark1").GetComponent<Animator> ().enabled = true;
		yield return new WaitForSeconds (2f);
		GameObject.Find ("fill").GetComponent<AudioSource> ().Stop ();
		GameObject.Find ("sparko").GetComponent<ParticleSystem> ().Stop ();
		GameObject.Find ("stars").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("comp").GetComponent<ParticleSystem> ().Play ();
		yield return new WaitForSeconds (1f);
		iTween.MoveTo (GameObject.Find ("nextbutton"), iTween.Hash ("y", -2.4f, "easetype", iTween.EaseType.easeInOutBounce, "time", 1.5f, "islocal", true));
	}

	/// <summary>
	/// The 0.5 s wait lets the click sound and particles play before the scene is unloaded.
	/// </summary>
	IEnumerator next1 ()
	{
		GameObject.Find ("click1").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("nexthit").GetComponent<ParticleSystem> ().Play ();
		yield return new WaitForSeconds (0.5f);
		// SceneNumber is a static field, so it is set before the load and keeps its value when
		// LoadingScene starts; it is 100 here and 8 on Escape.
		LoadingScene.SceneNumber = 100;
		SceneManager.LoadScene ("LoadingScene");
	}
	// Update is called once per frame
	void Update ()
	{
		// Escape is also what Unity reports for the Android back key; it sets place_selected to 1
		// and loads LoadingScene with scene number 8, at any point in the sequence.
		if (Input.GetKeyDown (KeyCode.Escape)) {
			GameManager.Instance.place_selected = 1;
			LoadingScene.SceneNumber = 8;
			Application.LoadLevel ("LoadingScene");
		}
	}
}
