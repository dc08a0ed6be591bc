/*
 * Runs a field scene as a chain of timed steps driven by trigger hits, tween completions and
 * button handlers. The same component sits on several objects and branches on its own object's
 * name. On pack it counts entering dany-tagged objects in the shared GameManager counter, and at
 * 60 it plays a long effect sequence that ends by sliding in mbutton. On truck, truck2 and truck3
 * it hides each weet-tagged object it touches. mbutton1, mbutton22 and mbutton33 each move one
 * truck, and each tween's completion callback reveals the next button, ending with the button that
 * loads scene 5.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

public class scene4_fields : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Forces a 3:2 view, so a width of 960 is rendered against a height of 640 whatever the
		// screen's real shape.
		Camera.main.aspect = 1.5f;
		DorbeVan.ShowAddBanner (DorbeVan.TeldetixAdPostion.BannerTop);
		// Every instance of this component resets the shared counter here, so the pack count
		// starts from zero each time the scene loads.
		GameManager.Instance.danaycount=0;
	}
	/// <summary>
	/// Declared as IEnumerator, so Unity runs each trigger entry as its own coroutine, and the
	/// waits below pause only that entry, not the frame loop.
	/// </summary>
	IEnumerator OnTriggerEnter(Collider col)
	{
		if(this.gameObject.transform.name=="pack")
		{
			Debug.Log ("chal rha hai");

			// Each dany object is counted once, because showing its sprite and disabling its
			// collider stops it from triggering again.
			if(col.gameObject.transform.tag=="dany")
			{
				GameObject.Find ("dig").GetComponent<AudioSource> ().Play ();

				Debug.Log ("shower" + GameManager.Instance.danaycount);
				col.gameObject.GetComponent<SpriteRenderer> ().enabled = (true);
				col.gameObject.GetComponent<BoxCollider> ().enabled = (false);
				GameManager.Instance.danaycount++;

			}
			// This check runs on every pack trigger entry, not only dany ones. Disabling the pack
			// collider just below stops further entries, so the sequence starts once.
			if (GameManager.Instance.danaycount >= 60) {
				Debug.Log ("in11");

				Destroy (GameObject.Find ("closepack").GetComponent<Drag2> ());
				GameObject.Find ("closepack").GetComponent<BoxCollider> ().enabled = (false);
				GameObject.Find ("closepack").GetComponent<Animator> ().enabled = (false);
				GameObject.Find ("pack").GetComponent<BoxCollider> ().enabled = (false);
				GameObject.Find ("beems").GetComponent<ParticleSystem> ().Stop ();
				iTween.MoveTo (GameObject.Find ("closepack"), iTween.Hash ("x", -8f, "easetype", iTween.EaseType.linear, "time", 1f, "islocal", true));
				GameObject.Find ("stars").GetComponent<AudioSource> ().Play ();
				GameObject.Find ("comp").GetComponent<ParticleSystem> ().Play ();
				// The waits add up to 17 seconds from the sixtieth hit to the mbutton slide:
				// rainsound and lights start at 2 s, barish at 3 s, water3 animates at 7 s, water
				// swaps in at 10 s, water2 at 12 s, black1 at 15 s, and the final stars at 17 s.
				yield return new WaitForSeconds (2f);
				GameObject.Find ("rainsound").GetComponent<AudioSource> ().Play ();
				GameObject.Find ("lights").GetComponent<ParticleSystem> ().Play ();
				yield return new WaitForSeconds (1f);
				GameObject.Find ("barish").GetComponent<ParticleSystem> ().Play ();

				yield return new WaitForSeconds (4f);
				GameObject.Find ("water3").GetComponent<Animator> ().enabled = (true);
				yield return new WaitForSeconds (3f);
				GameObject.Find ("water").GetComponent<SpriteRenderer> ().enabled = (true);
				GameObject.Find ("water").GetComponent<Animator> ().enabled = (true);
				GameObject.Find ("water3").GetComponent<SpriteRenderer> ().enabled = (false);
				GameObject.Find ("barish").GetComponent<ParticleSystem> ().Stop ();
				GameObject.Find ("lights").GetComponent<ParticleSystem> ().Stop ();
				GameObject.Find ("rainsound").GetComponent<AudioSource> ().Stop ();
				yield return new WaitForSeconds(2f);
				GameObject.Find("water").GetComponent<SpriteRenderer>().enabled = (false);
				GameObject.Find("water2").GetComponent<SpriteRenderer>().enabled = (true);
				GameObject.Find("water2").GetComponent<Animator>().enabled = (true);
				GameObject.Find("black").GetComponent<Animator>().enabled = (true);	
				yield return new WaitForSeconds(3f);
				GameObject.Find("beech").GetComponent<Animator>().enabled = (true);
				GameObject.Find("weets").GetComponent<Animator>().enabled = (true);
				GameObject.Find("black1").GetComponent<SpriteRenderer>().enabled = (true);
				GameObject.Find("black").GetComponent<SpriteRenderer>().enabled = (false);
				GameObject.Find("black1").GetComponent<Animator>().enabled =(true);
				yield return new WaitForSeconds(2f);
				GameObject.Find ("stars").GetComponent<AudioSource> ().Play ();
				GameObject.Find ("comp").GetComponent<ParticleSystem> ().Play ();
				GameObject.Find ("base").GetComponent<SpriteRenderer> ().enabled = (true);

				// Seeds are looked up by the names seed (1) through seed (66), and wheat by wheat
				// (1) through wheat (54). GameObject.Find only returns active objects, so a
				// missing or inactive one makes GetComponent throw and ends this coroutine at that
				// point.
				for (int i = 1; i < 67; i++) {
					GameObject.Find ("seed (" + i + ")").GetComponent<BoxCollider> ().enabled = (false);
				}
				for (int i = 1; i < 55; i++) {
					GameObject.Find ("wheat (" + i + ")").GetComponent<BoxCollider> ().enabled = (true);
				}
				// Bringing mbutton on screen is the step that lets the truck stage begin.
				iTween.MoveTo (GameObject.Find ("mbutton"), iTween.Hash ("x", 3.54f, "easetype", iTween.EaseType.easeInOutBounce, "time", 1f, "islocal", true));
			}
		}
		// The three truck branches are identical apart from the object name. Each hides the weet
		// object it touches and disables that object's collider, so the cut sound plays once per
		// object.
		if(this.gameObject.transform.name=="truck")
		{
			if(col.gameObject.transform.tag=="weet")
			{
				Debug.Log ("chal rha hai");

				GameObject.Find ("cut").GetComponent<AudioSource> ().Play ();

				col.gameObject.GetComponent<SpriteRenderer> ().enabled = (false);
				col.gameObject.GetComponent<BoxCollider> ().enabled = (false);
			}
			}
		if(this.gameObject.transform.name=="truck3")
		{
			if(col.gameObject.transform.tag=="weet")
			{
				Debug.Log ("chal rha hai");

				GameObject.Find ("cut").GetComponent<AudioSource> ().Play ();

				col.gameObject.GetComponent<SpriteRenderer> ().enabled = (false);
				col.gameObject.GetComponent<BoxCollider> ().enabled = (false);
			}
		}
		if(this.gameObject.transform.name=="truck2")
		{
			if(col.gameObject.transform.tag=="weet")
			{
				Debug.Log ("chal rha hai");

				GameObject.Find ("cut").GetComponent<AudioSource> ().Play ();
				col.gameObject.GetComponent<SpriteRenderer> ().enabled = (false);
				col.gameObject.GetComponent<BoxCollider> ().enabled = (false);
			}
		}
	}
	/// <summary>
	/// Disables and hides its own button so it can't be pressed twice, then drives truck to local x
	/// 10 at speed 2, so travel time depends on the starting distance. iTween calls step1 by name
	/// on this object when the move ends.
	/// </summary>
	void mbutton1()
	{
		GameObject.Find("click1").GetComponent<AudioSource>().Play();
		GameObject.Find("mhit").GetComponent<ParticleSystem>().Play();
		GameObject.Find("cranesound").GetComponent<AudioSource>().Play();
		GameObject.Find("mbutton").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("mbutton").GetComponent<SpriteRenderer>().enabled = false;
		iTween.MoveTo(GameObject.Find("truck"),iTween.Hash("x",10f,"easetype",iTween.EaseType.linear,"speed",2f,"islocal",true,
			"OnComplete","step1","OnCompleteTarget",this.gameObject));
	}
	/// <summary>
	/// Runs as the truck tween's completion callback, so renaming it breaks the OnComplete string
	/// above.
	/// </summary>
	void step1()
	{
		GameObject.Find("stars").GetComponent<AudioSource>().Play();
		GameObject.Find("comp").GetComponent<ParticleSystem>().Play();
		GameObject.Find("cranesound").GetComponent<AudioSource>().Stop();
		iTween.MoveTo(GameObject.Find("mbutton2"),iTween.Hash("x",3.54f,"easetype",iTween.EaseType.easeOutBounce,"time",1f,"islocal",true));
	}
	/// <summary>
	/// Same pattern as mbutton1, but for truck2, which moves the other way to x -10 and hands off
	/// to step2.
	/// </summary>
	void mbutton22()
	{
		GameObject.Find("click1").GetComponent<AudioSource>().Play();
		GameObject.Find("mhit2").GetComponent<ParticleSystem>().Play();
		GameObject.Find("cranesound").GetComponent<AudioSource>().Play();
		GameObject.Find("mbutton2").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("mbutton2").GetComponent<SpriteRenderer>().enabled = false;
		iTween.MoveTo(GameObject.Find("truck2"),iTween.Hash("x",-10f,"easetype",iTween.EaseType.linear,"speed",2f,"islocal",true,
			"OnComplete","step2","OnCompleteTarget",this.gameObject));
	}
	void step2()
	{
		GameObject.Find("stars").GetComponent<AudioSource>().Play();
		GameObject.Find("comp").GetComponent<ParticleSystem>().Play();
		GameObject.Find("cranesound").GetComponent<AudioSource>().Stop();
		// Reveals mbutton3, continuing the chain truck, truck2, truck3.
		iTween.MoveTo(GameObject.Find("mbutton3"),iTween.Hash("x",3.54f,"easetype",iTween.EaseType.easeOutBounce,"time",1f,"islocal",true));
	}
	void mbutton33()
	{
		GameObject.Find("click1").GetComponent<AudioSource>().Play();
		GameObject.Find("mhit3").GetComponent<ParticleSystem>().Play();
		GameObject.Find("cranesound").GetComponent<AudioSource>().Play();
		GameObject.Find("mbutton3").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("mbutton3").GetComponent<SpriteRenderer>().enabled = false;
		iTween.MoveTo(GameObject.Find("truck3"),iTween.Hash("x",10f,"easetype",iTween.EaseType.linear,"speed",2f,"islocal",true,
			"OnComplete","step3","OnCompleteTarget",this.gameObject));
	}
	void step3()
	{
		GameObject.Find("stars").GetComponent<AudioSource>().Play();
		GameObject.Find("comp").GetComponent<ParticleSystem>().Play();
		GameObject.Find("cranesound").GetComponent<AudioSource>().Stop();
		// Last step of the chain: drops the next button into view at local y -2.45.
		iTween.MoveTo(GameObject.Find("nextbutton"),iTween.Hash("y",-2.45f,"easetype",iTween.EaseType.easeInOutBounce,"time",1.5f,"islocal",true));

	}
	/// <summary>
	/// The half-second wait gives the click sound and particles time to show before the scene is
	/// replaced.
	/// </summary>
	IEnumerator next1()
	{
		GameObject.Find("click1").GetComponent<AudioSource>().Play();
		GameObject.Find("nexthit").GetComponent<ParticleSystem>().Play();
		yield return new WaitForSeconds(0.5f);
		// The scene number is set before the load so the loading scene has it when it starts.
		LoadingScene.SceneNumber=5;
		SceneManager.LoadScene("LoadingScene");


	}
	void Update()
	{
		// Escape leaves the scene, setting place_selected to 1 and the scene number to 3 before
		// loading LoadingScene.
		if (Input.GetKeyDown (KeyCode.Escape)) {
			GameManager.Instance.place_selected=1;
			LoadingScene.SceneNumber=3;
			Application.LoadLevel ("LoadingScene");
		}

	}
}
