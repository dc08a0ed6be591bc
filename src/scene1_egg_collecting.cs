/*
 * Runs the egg-collecting step. Hens walk on a loop, their Animator starts after 2s, and after 2s
 * more the basket bounces in. Each egg dropped on the object named back raises the shared
 * eggscount and reveals the matching basket sprite. At six eggs the train rolls in, and iTween
 * calls step1 when that move ends; step1 enables the basket and train colliders and the handd2
 * hint that collider_train later hides. next1 moves on with SceneNumber 2, and Escape goes back
 * with SceneNumber 0.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

public class scene1_egg_collecting : MonoBehaviour {

	// Use this for initialization
	IEnumerator Start () {
		Camera.main.aspect = 1.5f;
		DorbeVan.ShowAddBanner (DorbeVan.TeldetixAdPostion.BannerCenter);
		// The egg counter lives on the shared GameManager, so it must be reset here or a replayed
		// scene would start already counted.
		GameManager.Instance.eggscount = 0;
		iTween.MoveTo(GameObject.Find("murga2"),iTween.Hash("x",-7.7f,"easetype", iTween.EaseType.linear, "speed",2.1f,"looptype",iTween.LoopType.loop));
		iTween.MoveTo(GameObject.Find("murga1"),iTween.Hash("x",7.7f,"easetype", iTween.EaseType.linear, "speed",2.1f,"looptype",iTween.LoopType.loop));
		yield return new WaitForSeconds(2f);

	
		GameObject.Find ("hens").GetComponent<Animator> ().enabled = true;
		yield return new WaitForSeconds(2f);
		iTween.MoveTo(GameObject.Find("basket"),iTween.Hash("x",-2.59f,"easetype", iTween.EaseType.easeInOutBounce,"time",1f,"islocal",true));




	}

	IEnumerator  OnTriggerEnter(Collider col)

	{
		// This acts only when the component is on the object named back. Turning off the egg's
		// collider and removing Drag keeps the same egg from counting twice or being dragged
		// again.
		if(gameObject.transform.name == "back" && col.gameObject.transform.tag == "eggs")
		{
			// Start resets eggscount. Its value after this increment picks which basket sprite, eg1
			// to eg6, appears.
			GameManager.Instance.eggscount++;
			Debug.Log("collide ho rha hai");
			col.gameObject.GetComponent<BoxCollider>().enabled = false;
			Destroy(col.gameObject.GetComponent<Drag>());
			GameObject.Find("stars").GetComponent<AudioSource>().Play();
			GameObject.Find("hit2").GetComponent<ParticleSystem>().Play();
			GameObject.Find("handd").GetComponent<SpriteRenderer>().enabled = false;

		}



		// These checks sit outside the test above, so they run on every trigger entry against the
		// current count. Only one of them matches; for example, a third egg makes the count 3 and
		// shows eg3.
		if (GameManager.Instance.eggscount == 1)
		{

			col.gameObject.GetComponent<SpriteRenderer>().enabled = false;
			GameObject.Find("eg1").GetComponent<SpriteRenderer>().enabled = true;
		}
		if (GameManager.Instance.eggscount == 2)
		{
			col.gameObject.GetComponent<SpriteRenderer>().enabled = false;
			GameObject.Find("eg2").GetComponent<SpriteRenderer>().enabled = true;
		}
		if (GameManager.Instance.eggscount == 3)
		{
			col.gameObject.GetComponent<SpriteRenderer>().enabled = false;
			GameObject.Find("eg3").GetComponent<SpriteRenderer>().enabled = true;
		}

		if (GameManager.Instance.eggscount == 4)
		{
			col.gameObject.GetComponent<SpriteRenderer>().enabled = false;
			GameObject.Find("eg4").GetComponent<SpriteRenderer>().enabled = true;
		}
		if (GameManager.Instance.eggscount == 5)
		{
			col.gameObject.GetComponent<SpriteRenderer>().enabled = false;
			GameObject.Find("eg5").GetComponent<SpriteRenderer>().enabled = true;
		}
		if (GameManager.Instance.eggscount == 6)
		{
			col.gameObject.GetComponent<SpriteRenderer>().enabled = false;
			GameObject.Find("eg6").GetComponent<SpriteRenderer>().enabled = true;
			// Turning off back's collider stops any further triggers here once six eggs are in.
			GameObject.Find("back").GetComponent<BoxCollider>().enabled = false;
			yield return new WaitForSeconds(2f);
			GameObject.Find("trainsound").GetComponent<AudioSource>().Play();

		// iTween sends step1 by name to OnCompleteTarget after the 3s move, so renaming step1
		// breaks the chain to the basket handoff.
		iTween.MoveTo(GameObject.Find("train"),iTween.Hash("x",6.44f,"easetype", iTween.EaseType.linear,"time",3f,"islocal",true,"OnComplete","step1","OnCompleteTarget",gameObject));


		}
	}

	void step1()
	{
		GameObject.Find("trainsound").GetComponent<AudioSource>().Stop();
		GameObject.Find ("basket").GetComponent<BoxCollider> ().enabled = true;
		GameObject.Find ("train").GetComponent<BoxCollider> ().enabled = true;
		GameObject.Find ("handd2").GetComponent<SpriteRenderer> ().enabled = true;
	}



	IEnumerator next1 ()
	{
		GameObject.Find("click1").GetComponent<AudioSource>().Play();
		GameObject.Find("nexthit").GetComponent<ParticleSystem>().Play();
		yield return new WaitForSeconds(.5f);
		LoadingScene.SceneNumber = 2;
		SceneManager.LoadScene("LoadingScene");
	}


	// Update is called once per frame
	void Update () 
	{

			if (Input.GetKeyDown(KeyCode.Escape))
			{
				GameManager.Instance.place_selected = 1;
				// SceneNumber is set before the load so that it holds 0 when LoadingScene starts.
				// GetKeyDown fires once per press, unlike the GetKey check in ExitPopUp.
				LoadingScene.SceneNumber = 0;
				Application.LoadLevel ("LoadingScene");
			}
		

	}
}
