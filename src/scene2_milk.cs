/*
 * Runs the milking step as a chain of timed coroutines. Start moves the body and machine into
 * place, then enables the part button and its hint. part11 swaps part for part2 and enables the on
 * button after 1s. on11 runs the machine for about 6s while the white layer animates, then sends
 * the train in, and iTween calls step1 when it arrives to enable the jar and train colliders.
 * Dropping the jar on the train loads it and sends it off, which brings in the next button; next1
 * then loads with SceneNumber 3, and Escape goes back with SceneNumber 1.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

public class scene2_milk : MonoBehaviour {

	// Use this for initialization
	IEnumerator Start () 
	{
		Camera.main.aspect = 1.5f;
		DorbeVan.ShowAddBanner (DorbeVan.TeldetixAdPostion.BannerTop);
		iTween.MoveTo(GameObject.Find("murga2"),iTween.Hash("x",-6.21f,"easetype", iTween.EaseType.linear, "speed",2.1f,"looptype",iTween.LoopType.loop));
		iTween.MoveTo(GameObject.Find("murga1"),iTween.Hash("x",6.21f,"easetype", iTween.EaseType.linear, "speed",2.1f,"looptype",iTween.LoopType.loop));
		// Each WaitForSeconds holds the next step until the 2s tween before it has finished.
		yield return new WaitForSeconds(2f);
		
		iTween.MoveTo(GameObject.Find("body"),iTween.Hash("x",-3.25f,"y",-3.06f,"easetype", iTween.EaseType.linear,"time",2f,"islocal",true));
		iTween.MoveTo(GameObject.Find("machine"),iTween.Hash("x",-0.99f,"y",-0.87f,"easetype", iTween.EaseType.linear,"time",2f,"islocal",true));
		yield return new WaitForSeconds(2f);

		GameObject.Find("stars").GetComponent<AudioSource>().Play();
		GameObject.Find("comp").GetComponent<ParticleSystem>().Play();
		GameObject.Find("handpart").GetComponent<SpriteRenderer>().enabled = true;
		GameObject.Find("part").GetComponent<tk2dButton>().enabled =true;





		iTween.MoveTo(GameObject.Find("body"),iTween.Hash("x",-8.9f,"y",-3.06f,"easetype", iTween.EaseType.linear,"time",2f,"islocal",true));
	}

	IEnumerator part11()
	{
		GameObject.Find ("click1").GetComponent<AudioSource> ().Play ();
		GameObject.Find("handpart").GetComponent<SpriteRenderer>().enabled = false;
		// The part button is turned off at once, so further presses should not run this again.
		GameObject.Find("part").GetComponent<tk2dButton>().enabled =false;
		GameObject.Find("part").GetComponent<SpriteRenderer>().enabled = false;
		GameObject.Find("part2").GetComponent<SpriteRenderer>().enabled = true;
		yield return new WaitForSeconds(1f);
		GameObject.Find("stars").GetComponent<AudioSource>().Play();
		GameObject.Find("comp").GetComponent<ParticleSystem>().Play();
		GameObject.Find("onbutton").GetComponent<tk2dButton>().enabled =true;
		GameObject.Find("onbutton").GetComponent<Animator>().enabled=true;
	}

	IEnumerator on11()
	{
		GameObject.Find ("click1").GetComponent<AudioSource> ().Play ();
		GameObject.Find("onhit").GetComponent<ParticleSystem>().Play();
		GameObject.Find("onbutton").GetComponent<tk2dButton>().enabled =false;
		GameObject.Find("onbutton").GetComponent<Animator>().enabled=false;
		GameObject.Find("machine").GetComponent<Animator>().enabled=true;
		GameObject.Find ("machinesound").GetComponent<AudioSource> ().Play ();
		// Puts onbutton back to scale 1 within 0.01s, just after its Animator is turned off above.
		iTween.ScaleTo(GameObject.Find("onbutton"),iTween.Hash("x",1f,"y",1f,"easetype", iTween.EaseType.linear,"time",0.01f,"islocal",true));

		GameObject.Find ("milk_p").GetComponent<ParticleSystem> ().Play ();
		yield return new WaitForSeconds(1f);
		GameObject.Find ("white_layer").GetComponent<Animator> ().enabled = true;
		// The milk particles run about 6s in all: 1s before white_layer's Animator starts, then 5s
		// more.
		yield return new WaitForSeconds(5f);
		GameObject.Find ("machinesound").GetComponent<AudioSource> ().Stop ();
		GameObject.Find("machine").GetComponent<Animator>().enabled=false;
		GameObject.Find("milk_p").GetComponent<ParticleSystem>().Stop();
		GameObject.Find ("stars").GetComponent<AudioSource> ().Play ();
		GameObject.Find("comp").GetComponent<ParticleSystem>().Play();
		yield return new WaitForSeconds(1f);
		GameObject.Find ("trainsound").GetComponent<AudioSource> ().Play ();
		
		// iTween calls step1 by name on this object after the 3s move, so the jar can be used only
		// once the train has stopped.
		iTween.MoveTo(GameObject.Find("train"),iTween.Hash("x",8.11f,"easetype", iTween.EaseType.linear,"time",3f,"islocal",true,"OnComplete","step1","OnCompleteTarget",gameObject));

	}
	void step1()
	{
		GameObject.Find ("trainsound").GetComponent<AudioSource> ().Stop ();
		GameObject.Find ("jar").GetComponent<BoxCollider> ().enabled = true;
		GameObject.Find ("train").GetComponent<BoxCollider> ().enabled = true;
		GameObject.Find ("handjar").GetComponent<SpriteRenderer> ().enabled = true;
	}

	IEnumerator OnTriggerEnter(Collider col)
		
		
	{
		// This acts only when the component is on the object named train and the entering object
		// is named jar.
		if(gameObject.transform.name == "train" && col.gameObject.transform.name == "jar")
		{
			// The jar's collider and Drag are removed first so it cannot trigger or be dragged
			// again. The train's collider is also turned off below, so no second load happens
			// while the train leaves.
			col.gameObject.GetComponent<BoxCollider>().enabled = false;
			Destroy(col.gameObject.GetComponent<Drag>());
			GameObject.Find("handjar").GetComponent<SpriteRenderer>().enabled = false;
			GameObject.Find("jar").GetComponent<BoxCollider>().enabled = false;
			GameObject.Find("jar").GetComponent<SpriteRenderer>().enabled = false;
			GameObject.Find("train").GetComponent<BoxCollider>().enabled = false;
			// Swaps the loose jar and white_layer for jar2 and white_layer2, which shows the jar
			// now sitting on the train.
			GameObject.Find ("white_layer").GetComponent<SpriteRenderer> ().enabled = false;
			GameObject.Find ("jar2").GetComponent<SpriteRenderer> ().enabled = true;
			GameObject.Find("white_layer2").GetComponent<SpriteRenderer>().enabled = true;
			GameObject.Find ("stars").GetComponent<AudioSource> ().Play ();
			GameObject.Find ("hit3").GetComponent<ParticleSystem> ().Play ();
			yield return new WaitForSeconds(1f);
			GameObject.Find ("trainsound").GetComponent<AudioSource> ().Play ();
			
			iTween.MoveTo(GameObject.Find("train"),iTween.Hash("x",13.44f,"easetype", iTween.EaseType.linear,"time",2f,"islocal",true));
			// The 2.2s wait outlasts the 2s move, so the sound stops after the train reaches x
			// 13.44.
			yield return new WaitForSeconds(2.2f);
			GameObject.Find("trainsound").GetComponent<AudioSource>().Stop();
			iTween.MoveTo(GameObject.Find("nextbutton"),iTween.Hash("y",-2.45f,"easetype", iTween.EaseType.easeInOutBounce,"time",1.5f,"islocal",true));
		}
	}
	
	
	
	
	IEnumerator next1 ()
	{
		GameObject.Find("click1").GetComponent<AudioSource>().Play();
		GameObject.Find("nexthit").GetComponent<ParticleSystem>().Play();
		yield return new WaitForSeconds(.5f);
		// SceneNumber is set before the load so that LoadingScene sees 3.
		LoadingScene.SceneNumber = 3;
		SceneManager.LoadScene("LoadingScene");
	}
	// Update is called once per frame
	void Update () {
	
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			// Escape uses SceneNumber 1, the same value mainscene's play1 sets, while next1 in
			// scene1 sets 2 to reach this step.
			GameManager.Instance.place_selected = 1;
			LoadingScene.SceneNumber = 1;
			Application.LoadLevel ("LoadingScene");
		}
	}
}
