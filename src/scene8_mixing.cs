/*
 * Runs a timed, step-by-step scene in which objects are dropped onto a trigger named collider1,
 * one after another. Start slides "blue" into place and then shows the "handd" sprite. Each
 * matching trigger contact runs one coroutine branch: it locks the dropped object, plays tweens,
 * particles and sounds, brings in the next object and shows "handd" or "handd1" again. Objects are
 * looked up with GameObject.Find on every call, so the scene's object names are the contract
 * between the branches. next1 and Update leave the scene by setting the static
 * LoadingScene.SceneNumber before loading "LoadingScene".
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement; 
public class scene8_mixing : MonoBehaviour {

		
		/// <summary>
		/// Start is declared as IEnumerator, so Unity runs it as a coroutine. The 1.5 s wait lets
		/// the 1 s bounce of "blue" finish before the "handd" sprite appears.
		/// </summary>
		IEnumerator Start () {
		// Fixes the camera at a 3:2 width-to-height ratio whatever the screen size, so the
		// hard-coded local positions below line up the same way on every device.
		Camera.main.aspect = 1.5f;
		TeldetixAli.ShowAddBanner (TeldetixAli.TeldetixAdPostion.Bottom);
		iTween.MoveTo(GameObject.Find("blue") ,iTween.Hash("x",-2.69f, "easetype", iTween.EaseType.easeInBounce, "time",1f,"islocal",true));
		yield return new WaitForSeconds(1.5f);
		 GameObject.Find("handd").GetComponent<SpriteRenderer>().enabled= true;
		
	}
	/// <summary>
	/// Unity also runs this trigger message as a coroutine, so each branch can pause with yields
	/// while later contacts still arrive. Every branch requires this object's own name to be
	/// collider1, so copies of the script on other objects ignore all contacts.
	/// </summary>
	IEnumerator OnTriggerEnter(Collider col)
	{
		if  (this.gameObject.transform.name == "collider1" && col.gameObject.transform.name =="blue")
		{
			// Removing Drag3 and disabling the BoxCollider comes first in every branch. It stops
			// the object from being dragged again and from firing this trigger again, which would
			// start the same branch a second time on top of the running one.
			Destroy(col.gameObject.GetComponent<Drag3>());
			col.gameObject.GetComponent<BoxCollider>().enabled = false;
			GameObject.Find("handd").GetComponent<SpriteRenderer>().enabled= false;
		

			// The 0.5 s move and tilt to -50 degrees finish before the 0.7 s wait ends, so the
			// particles and fill sound start only once the object is in place.
			iTween.MoveTo(GameObject.Find("blue"),iTween.Hash("x",-0.32f,"y",0.54f, "easetype", iTween.EaseType.linear, "time",0.5f,"islocal",true));
			iTween.RotateTo(GameObject.Find("blue"),iTween.Hash("z",-50f, "easetype", iTween.EaseType.linear, "time",0.5f,"islocal",true));
			yield return new WaitForSeconds(0.7f);
			GameObject.Find("danayyy").GetComponent<ParticleSystem>().Play();
			GameObject.Find("fill").GetComponent<AudioSource>().Play();
			yield return new WaitForSeconds(1f);
			// "layerblue" shrinks to zero while "layer1" slides down over the same 3 s. The 3.5 s
			// wait below then gives 0.5 s of slack before the effects stop.
			iTween.ScaleTo(GameObject.Find("layerblue"),iTween.Hash("x",0f,"y",0f ,"easetype", iTween.EaseType.linear, "time",3f,"islocal",true));
			iTween.MoveTo(GameObject.Find("layer1"), iTween.Hash("y",-1.07f, "easetype", iTween.EaseType.linear, "time",3f,"islocal",true));
			yield return new WaitForSeconds(3.5f);
			GameObject.Find("danayyy").GetComponent<ParticleSystem>().Stop();
			GameObject.Find("fill").GetComponent<AudioSource>().Stop();
			GameObject.Find("stars").GetComponent<AudioSource>().Play();
			GameObject.Find("comp").GetComponent<ParticleSystem>().Play();
			// Sends "blue" off to x = -8 over 1 s. After 0.7 s "red" bounces in, and the 1.5 s
			// wait covers its 1 s tween before "handd" shows again.
			iTween.MoveTo(GameObject.Find("blue"),iTween.Hash("x",-8f, "easetype", iTween.EaseType.linear, "time",1f,"islocal",true));
			
			yield return new WaitForSeconds(0.7f);
			GameObject.Find("spring").GetComponent<AudioSource>().Play();
			iTween.MoveTo(GameObject.Find("red") ,iTween.Hash("x",-2.69f, "easetype", iTween.EaseType.easeInBounce, "time",1f,"islocal",true));
			yield return new WaitForSeconds(1.5f);
			GameObject.Find("handd").GetComponent<SpriteRenderer>().enabled= true;
			
		}
		// Same sequence as the "blue" branch, but with its own pour position, particle object and
		// layer pair. It ends by bringing in "jar".
		if  (this.gameObject.transform.name == "collider1" && col.gameObject.transform.name =="red")
		{
			Destroy(col.gameObject.GetComponent<Drag3>());
			col.gameObject.GetComponent<BoxCollider>().enabled = false;
			GameObject.Find("handd").GetComponent<SpriteRenderer>().enabled= false;

			// The red target is (-0.46, 0.53) against (-0.32, 0.54) for blue. Each object has its
			// own local pour spot.
			iTween.MoveTo(GameObject.Find("red"),iTween.Hash("x",-0.46f,"y",0.53f, "easetype", iTween.EaseType.linear, "time",0.5f,"islocal",true));
			iTween.RotateTo(GameObject.Find("red"),iTween.Hash("z",-50f, "easetype", iTween.EaseType.linear, "time",0.5f,"islocal",true));
			yield return new WaitForSeconds(0.7f);
			GameObject.Find("danayy").GetComponent<ParticleSystem>().Play();
			GameObject.Find("fill").GetComponent<AudioSource>().Play();
			yield return new WaitForSeconds(1f);
			iTween.ScaleTo(GameObject.Find("layerred"),iTween.Hash("x",0f,"y",0f ,"easetype", iTween.EaseType.linear, "time",3f,"islocal",true));
			iTween.MoveTo(GameObject.Find("layer2"), iTween.Hash("y",-0.93f, "easetype", iTween.EaseType.linear, "time",3f,"islocal",true));
			yield return new WaitForSeconds(3.5f);
			GameObject.Find("danayy").GetComponent<ParticleSystem>().Stop();
			GameObject.Find("fill").GetComponent<AudioSource>().Stop();
			iTween.MoveTo(GameObject.Find("red"),iTween.Hash("x",-8f, "easetype", iTween.EaseType.linear, "time",1f,"islocal",true));
			GameObject.Find("stars").GetComponent<AudioSource>().Play();
			GameObject.Find("comp").GetComponent<ParticleSystem>().Play();
			
			yield return new WaitForSeconds(0.7f);
			GameObject.Find("spring").GetComponent<AudioSource>().Play();
			iTween.MoveTo(GameObject.Find("jar") ,iTween.Hash("x",-2.69f, "easetype", iTween.EaseType.easeInBounce, "time",1f,"islocal",true));
			yield return new WaitForSeconds(1.5f);
			GameObject.Find("handd").GetComponent<SpriteRenderer>().enabled= true;
			
		}
		
		if  (this.gameObject.transform.name == "collider1" && col.gameObject.transform.name =="jar")
		{
			Destroy(col.gameObject.GetComponent<Drag3>());
			col.gameObject.GetComponent<BoxCollider>().enabled = false;
			GameObject.Find("handd").GetComponent<SpriteRenderer>().enabled= false;

			// The jar tilts further, to -72 degrees. Unlike the earlier steps it grows "milk1"
			// from its current scale to 1 instead of shrinking a layer, and the pour runs for 0.7
			// + 3 s in all.
			iTween.MoveTo(GameObject.Find("jar"),iTween.Hash("x",-0.57f,"y",0.42f, "easetype", iTween.EaseType.linear, "time",0.5f,"islocal",true));
			iTween.RotateTo(GameObject.Find("jar"),iTween.Hash("z",-72f, "easetype", iTween.EaseType.linear, "time",0.5f,"islocal",true));
			yield return new WaitForSeconds(0.7f);
			GameObject.Find("danay").GetComponent<ParticleSystem>().Play();
			GameObject.Find("fill").GetComponent<AudioSource>().Play();
			yield return new WaitForSeconds(0.7f);
			iTween.ScaleTo(GameObject.Find("milk1"),iTween.Hash("x",1f,"y",1f ,"easetype", iTween.EaseType.linear, "time",2f,"islocal",true));
			yield return new WaitForSeconds(3f);
			GameObject.Find("danay").GetComponent<ParticleSystem>().Stop();
			GameObject.Find("fill").GetComponent<AudioSource>().Stop();
			iTween.MoveTo(GameObject.Find("jar"),iTween.Hash("x",-8f, "easetype", iTween.EaseType.linear, "time",1f,"islocal",true));
			GameObject.Find("stars").GetComponent<AudioSource>().Play();
			GameObject.Find("comp").GetComponent<ParticleSystem>().Play();
			
			yield return new WaitForSeconds(0.7f);
			GameObject.Find("spring").GetComponent<AudioSource>().Play();
			// Moves collider1 itself to local (1.75, 0.45) while "basket1" arrives, so the later
			// drops register at the new spot.
			iTween.MoveTo(GameObject.Find("collider1"),iTween.Hash("x",1.75f,"y",0.45f, "easetype", iTween.EaseType.linear, "time",0.5f,"islocal",true));
			iTween.MoveTo(GameObject.Find("basket1") ,iTween.Hash("x",-2.41f, "easetype", iTween.EaseType.easeInBounce, "time",1f,"islocal",true));
			yield return new WaitForSeconds(1.5f);
			GameObject.Find("handd").GetComponent<SpriteRenderer>().enabled= true;
			
		}
		// The egg steps hide the dropped sprite instead of tweening it away, and play the "eggc"
		// animator for 2 s in its place.
		if  (this.gameObject.transform.name == "collider1" && col.gameObject.transform.name =="eg4")
		{
			Destroy(col.gameObject.GetComponent<Drag3>());
			GameObject.Find("drop").GetComponent<AudioSource>().Play();
			col.gameObject.GetComponent<BoxCollider>().enabled = false;
			col.gameObject.GetComponent<SpriteRenderer>().enabled=false;
			GameObject.Find("handd").GetComponent<SpriteRenderer>().enabled= false;
			GameObject.Find("eggc").GetComponent<SpriteRenderer>().enabled = true;
			GameObject.Find("eggc").GetComponent<Animator>().enabled = true;
			 yield return new WaitForSeconds(2f);
			GameObject.Find("stars").GetComponent<AudioSource>().Play();
			GameObject.Find("comp").GetComponent<ParticleSystem>().Play();
			GameObject.Find("eggc").GetComponent<SpriteRenderer>().enabled = false;
			// Switches on the BoxCollider of "eg5", so a contact with it can register from this
			// point on.
			GameObject.Find("eg5").GetComponent<BoxCollider>().enabled = true;
			GameObject.Find("handd").GetComponent<SpriteRenderer>().enabled= true;

		}
		// The second egg step uses "eggc1" for its 2 s animation. It then swaps "basket1" out (0.5
		// s, to x = -8) for "basket2" (1 s bounce).
		if  (this.gameObject.transform.name == "collider1" && col.gameObject.transform.name =="eg5")
		{
			Destroy(col.gameObject.GetComponent<Drag3>());
			GameObject.Find("drop").GetComponent<AudioSource>().Play();
			col.gameObject.GetComponent<BoxCollider>().enabled = false;
			col.gameObject.GetComponent<SpriteRenderer>().enabled=false;
			GameObject.Find("handd").GetComponent<SpriteRenderer>().enabled= false;
			GameObject.Find("eggc1").GetComponent<SpriteRenderer>().enabled = true;
			GameObject.Find("eggc1").GetComponent<Animator>().enabled = true;
			 yield return new WaitForSeconds(2f);
			GameObject.Find("stars").GetComponent<AudioSource>().Play();
			GameObject.Find("comp").GetComponent<ParticleSystem>().Play();
			GameObject.Find("eggc1").GetComponent<SpriteRenderer>().enabled = false;
			GameObject.Find("spring").GetComponent<AudioSource>().Play();
			iTween.MoveTo(GameObject.Find("basket1"),iTween.Hash("x",-8f, "easetype", iTween.EaseType.linear, "time",0.5f,"islocal",true));
			iTween.MoveTo(GameObject.Find("basket2") ,iTween.Hash("x",-2.41f, "easetype", iTween.EaseType.easeInBounce, "time",1f,"islocal",true));
			yield return new WaitForSeconds(1.5f);
			GameObject.Find("handd").GetComponent<SpriteRenderer>().enabled= true;
			
		}
		// Starts the animators on "ss1" and "ss2" for 2 s. It then replaces "basket2" with
		// "machine" and shows "handd1" instead of "handd".
		if  (this.gameObject.transform.name == "collider1" && col.gameObject.transform.name =="s3")
		{
			Destroy(col.gameObject.GetComponent<Drag3>());
			GameObject.Find("cut").GetComponent<AudioSource>().Play();
			col.gameObject.GetComponent<BoxCollider>().enabled = false;
			col.gameObject.GetComponent<SpriteRenderer>().enabled=false;
			GameObject.Find("handd").GetComponent<SpriteRenderer>().enabled= false;
			GameObject.Find("ss1").GetComponent<Animator>().enabled = true;
			GameObject.Find("ss2").GetComponent<Animator>().enabled = true;
			 yield return new WaitForSeconds(2f);
			GameObject.Find("stars").GetComponent<AudioSource>().Play();
			GameObject.Find("comp").GetComponent<ParticleSystem>().Play();
			GameObject.Find("spring").GetComponent<AudioSource>().Play();
			iTween.MoveTo(GameObject.Find("basket2"),iTween.Hash("x",-8f, "easetype", iTween.EaseType.linear, "time",0.5f,"islocal",true));
			iTween.MoveTo(GameObject.Find("machine") ,iTween.Hash("x",-2.38f, "easetype", iTween.EaseType.easeInBounce, "time",1f,"islocal",true));
			yield return new WaitForSeconds(1.5f);
			GameObject.Find("handd1").GetComponent<SpriteRenderer>().enabled = true;

		}
		// Here the dropped object is "machine" itself. Its animator, plus those of "mixer" and
		// "mix", run with the mixer sound for 6 s.
		if  (this.gameObject.transform.name == "collider1" && col.gameObject.transform.name =="machine")
		{
			Destroy(col.gameObject.GetComponent<Drag3>());
			col.gameObject.GetComponent<BoxCollider>().enabled = false;
			GameObject.Find("mixersound").GetComponent<AudioSource>().Play();
			GameObject.Find("handd1").GetComponent<SpriteRenderer>().enabled = false;
			GameObject.Find("machine").GetComponent<Animator>().enabled = true;
			GameObject.Find("mixer").GetComponent<Animator>().enabled = true;
			GameObject.Find("mix").GetComponent<Animator>().enabled = true;
			 
			 yield return new WaitForSeconds(6f);
			GameObject.Find("mixersound").GetComponent<AudioSource>().Stop();
			// Only the "machine" and "mixer" animators are switched off here, while "mix" keeps
			// its animator enabled.
			GameObject.Find("machine").GetComponent<Animator>().enabled = false;
			GameObject.Find("mixer").GetComponent<Animator>().enabled = false;
			iTween.MoveTo(GameObject.Find("machine"),iTween.Hash("x",-8f, "easetype", iTween.EaseType.linear, "time",0.5f,"islocal",true));
			// The 1.5 s wait outlasts the 0.5 s exit tween. "nextbutton" then drops to y = -2.45
			// over 1.5 s.
			yield return new WaitForSeconds(1.5f);
			GameObject.Find("stars").GetComponent<AudioSource>().Play();
			GameObject.Find("comp").GetComponent<ParticleSystem>().Play();
			 iTween.MoveTo(GameObject.Find("nextbutton"),iTween.Hash("y",-2.45f, "easetype", iTween.EaseType.easeInOutBounce, "time",1.5f,"islocal",true));
		}
	}
	
	/// <summary>
	/// Plays the click sound and particles, then waits 0.5 s so they are visible before the scene
	/// unloads. Must be started as a coroutine, since calling it directly does nothing.
	/// </summary>
	IEnumerator next1()
	{
		
		GameObject.Find("click1").GetComponent<AudioSource>().Play();
		GameObject.Find("nexthit").GetComponent<ParticleSystem>().Play();
		yield return new WaitForSeconds(0.5f);
		// The target scene is passed through the static LoadingScene.SceneNumber, so it has to be
		// set before "LoadingScene" is loaded.
		LoadingScene.SceneNumber = 9;
		SceneManager.LoadScene("LoadingScene");
	}
	
	
	void Update () {
		// GetKeyDown is true only on the frame the key goes down, so holding Escape triggers one
		// load. On Android, Unity also reports the back button as Escape.
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			// Sets GameManager.Instance.place_selected to 1 and the scene number to 7 before
			// loading "LoadingScene", which sends the player back.
			GameManager.Instance.place_selected=1;
			LoadingScene.SceneNumber = 7;
			Application.LoadLevel("LoadingScene");
		}

	}
}
