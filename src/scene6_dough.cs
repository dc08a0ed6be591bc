/*
 * Runs a step made of timed stages by finding scene objects by name and switching their animators,
 * sounds, particles, colliders and iTween tweens. Pressing on11 starts the wheels and makes
 * "balti" draggable. Dropping it on collider1 tilts it, and iTween's OnComplete chains to step2
 * and then step3 by method name, ending with onbutton2 switched on. on22 then runs the roller and
 * conveyor and brings in nextbutton, whose next1 moves on to LoadingScene with SceneNumber 7. Each
 * stage enables the input for the next one, so the stages must run in this order.
 */
using UnityEngine;
using System.Collections;

public class scene6_dough : MonoBehaviour
{

	void Start()
	{
		// Fixes the camera's width-to-height ratio at 1.5 whatever the screen shape, so the same
		// region of the scene is always shown.
		Camera.main.aspect = 1.5f;
		DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.BottomCenter);
	}

	/// <summary>
	/// Disabling tk2dButton keeps a second press from restarting this stage. Enabling balti's
	/// BoxCollider is what later lets OnTriggerEnter see it.
	/// </summary>
	void on11()
	{
		GameObject.Find("msound").GetComponent<AudioSource>().Play();
		GameObject.Find("weel1").GetComponent<Animator>().enabled=true;
		GameObject.Find("weel2").GetComponent<Animator>().enabled=true;
		GameObject.Find("click1").GetComponent<AudioSource>().Play();
		GameObject.Find("hit1").GetComponent<ParticleSystem>().Play();
		GameObject.Find("onbutton").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find("onbutton").GetComponent<Animator>().enabled=false;
		// The Animator is stopped at whatever scale it had reached, so this 0.01 s tween snaps the
		// button back to scale 1,1.
		iTween.ScaleTo(GameObject.Find("onbutton"),iTween.Hash("x",1f,"y",1f,"easetype",iTween.EaseType.linear,"time",0.01f,"islocal",true));
		GameObject.Find("balti").GetComponent<BoxCollider>().enabled=true;
		GameObject.Find("baltihand").GetComponent<SpriteRenderer>().enabled=true;
	}

	void OnTriggerEnter(Collider col)
	{
		// Both name checks mean that only the instance on collider1 reacts, and only to balti.
		if(gameObject.transform.name=="collider1" && col.gameObject.transform.name=="balti")
        {
			// Removing Drag2 and disabling both colliders stops further dragging and keeps this
			// branch from running a second time.
			Destroy(col.gameObject.GetComponent<Drag2>());
            col.gameObject.GetComponent<BoxCollider>().enabled=false;
			GameObject.Find("collider1").GetComponent<BoxCollider>().enabled=false;
			GameObject.Find("baltihand").GetComponent<SpriteRenderer>().enabled=false;
			iTween.MoveTo(GameObject.Find("balti"),iTween.Hash("x",-4.28f,"y",2.09f,"easetype",iTween.EaseType.linear,"time",0.2f,"islocal",true));
			// The 0.3 s rotation outlasts the 0.2 s move, so step2 runs only after both have
			// finished.
			iTween.RotateTo(GameObject.Find("balti"),iTween.Hash("z",-56f,"easetype",iTween.EaseType.linear,"time",0.3f,"islocal",true,"OnComplete","step2","OnCompleteTarget",gameObject));
        }
	}
	void step2()
	{
		GameObject.Find("fill").GetComponent<AudioSource>().Play();
		GameObject.Find("danay").GetComponent<ParticleSystem>().Play();
		// Seeds shrink to zero over 4 s. Completion calls step3 by name on this object, so
		// renaming step3 breaks the chain.
		iTween.ScaleTo(GameObject.Find("seeds"),iTween.Hash("x",0f,"y",0f,"easetype",iTween.EaseType.linear,"time",4f,"islocal",true,"OnComplete","step3","OnCompleteTarget",gameObject));

	}
	/// <summary>
	/// Each wait is longer than the tween before it: 2.5 s follows the 2 s dough growth, and 2 s
	/// follows the 1.5 s drop and the 1.5 s conveyor move.
	/// </summary>
	IEnumerator step3()
	{
		GameObject.Find("msound").GetComponent<AudioSource>().Stop();
		GameObject.Find("weel1").GetComponent<Animator>().enabled=false;
		GameObject.Find("weel2").GetComponent<Animator>().enabled=false;
		GameObject.Find("fill").GetComponent<AudioSource>().Stop();
		GameObject.Find("danay").GetComponent<ParticleSystem>().Stop();
		iTween.MoveTo(GameObject.Find("balti"),iTween.Hash("x",-8.0f,"easetype",iTween.EaseType.linear,"time",1f,"islocal",true));
		iTween.ScaleTo(GameObject.Find("dough"),iTween.Hash("x",1f,"y",1f,"easetype",iTween.EaseType.linear,"time",2f,"islocal",true));

		yield return new WaitForSeconds(2.5f);
		GameObject.Find("cut").GetComponent<AudioSource>().Play();
		iTween.MoveTo(GameObject.Find("dough"),iTween.Hash("y",-0.658f,"easetype",iTween.EaseType.easeInOutBounce,"time",1.5f,"islocal",true));

		yield return new WaitForSeconds(2);
		GameObject.Find("conver").GetComponent<AudioSource>().Play();
		iTween.MoveTo(GameObject.Find("dough"),iTween.Hash("x",2.18f,"easetype",iTween.EaseType.linear,"time",1.5f,"islocal",true));
		GameObject.Find("line").GetComponent<Animator>().enabled=true;
		GameObject.Find("bolt").GetComponent<Animator>().enabled=true;
		yield return new WaitForSeconds(2);
		GameObject.Find("conver").GetComponent<AudioSource>().Stop();
		GameObject.Find("line").GetComponent<Animator>().enabled=false;
		GameObject.Find("bolt").GetComponent<Animator>().enabled=false;
		// Only at this point does onbutton2 become active, so on22 cannot start before the dough
		// has reached the conveyor at x 2.18.
		GameObject.Find("onbutton2").GetComponent<tk2dButton>().enabled=true;
		GameObject.Find("onbutton2").GetComponent<Animator>().enabled=true;
	}
	/// <summary>
	/// The roller stage is disabled as soon as it is pressed, like on11. The dough and roti
	/// animators start together with machine2 and danda.
	/// </summary>
	IEnumerator on22()
	{
		
		GameObject.Find("click1").GetComponent<AudioSource>().Play();
		GameObject.Find("hit2").GetComponent<ParticleSystem>().Play();
		GameObject.Find("roll").GetComponent<AudioSource>().Play();
		GameObject.Find("onbutton2").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find("onbutton2").GetComponent<Animator>().enabled=false;
		GameObject.Find("machine2").GetComponent<Animator>().enabled=true;
		GameObject.Find("danda").GetComponent<Animator>().enabled=true;
		GameObject.Find("dough").GetComponent<Animator>().enabled=true;

		GameObject.Find("roti").GetComponent<Animator>().enabled=true;

		// The roller animators run for 5 s. Then machine2 lifts to local y 2.3 in 0.5 s, and the 1
		// s wait covers that lift.
		yield return new WaitForSeconds(5);
		GameObject.Find("roll").GetComponent<AudioSource>().Stop();
		GameObject.Find("danda").GetComponent<Animator>().enabled=false;
		GameObject.Find("machine2").GetComponent<Animator>().enabled=false;
		iTween.MoveTo(GameObject.Find("machine2"),iTween.Hash("y",2.3f,"easetype",iTween.EaseType.linear,"time",0.5f,"islocal",true));

		yield return new WaitForSeconds(1);
		GameObject.Find("conver").GetComponent<AudioSource>().Play();
		GameObject.Find("line").GetComponent<Animator>().enabled=true;
		GameObject.Find("bolt").GetComponent<Animator>().enabled=true;
		// The roti moves to x 10 in 3 s, and the matching 3 s wait stops the conveyor just as it
		// arrives.
		iTween.MoveTo(GameObject.Find("roti"),iTween.Hash("x",10.0f,"easetype",iTween.EaseType.linear,"time",3f,"islocal",true));
		yield return new WaitForSeconds(3);
		GameObject.Find("conver").GetComponent<AudioSource>().Stop();
		GameObject.Find("line").GetComponent<Animator>().enabled=false;
		GameObject.Find("bolt").GetComponent<Animator>().enabled=false;

		GameObject.Find("stars").GetComponent<AudioSource>().Play();
		GameObject.Find("comp").GetComponent<ParticleSystem>().Play();

		// Bouncing nextbutton into view is what offers next1.
		iTween.MoveTo(GameObject.Find("nextbutton"),iTween.Hash("y",-2.45f,"easetype",iTween.EaseType.easeInOutBounce,"time",1.5f,"islocal",true));

	}


	IEnumerator next1()
	{
		GameObject.Find("click1").GetComponent<AudioSource>().Play();
		GameObject.Find("nexthit").GetComponent<ParticleSystem>().Play();
		// The 0.5 s delay lets the click sound and particles play before the scene change removes
		// them.
		yield return new WaitForSeconds(.5f);
		// SceneNumber is static, so the value set here is still there after LoadingScene loads.
		LoadingScene.SceneNumber=7;
		UnityEngine.SceneManagement.SceneManager.LoadScene("LoadingScene");
	}

	void Update(){


		// Escape backs out by setting place_selected to 1 and SceneNumber to 5 before loading
		// LoadingScene.
		if (Input.GetKeyDown (KeyCode.Escape) )
		{
			GameManager.Instance.place_selected = 1;
			LoadingScene.SceneNumber = 5;
			Application.LoadLevel("LoadingScene");
		}
	}
}
