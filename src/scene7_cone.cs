/*
 * Runs a cone step three times in a row by reloading scene7, counting the passes in
 * GameManager.Instance.SceneCount and cone. on11 starts the wheels and makes tray1 draggable.
 * Dropping it on collider1 swaps in tray2 and roti2, and iTween's OnComplete starts step2, which
 * fills "layer" and turns on the handle. handle11 gives the cone the sprite chosen by cone, sends
 * it along the conveyor, then either reloads scene7 or shows the finish effects and nextbutton.
 * next1 and Escape both reset the two counters to 0 before leaving.
 */
using UnityEngine;
using System.Collections;

public class scene7_cone : MonoBehaviour
{

	/// <summary>
	/// Indexed by GameManager.Instance.cone in handle11. Indices 0, 1 and 2 are used, so the array
	/// needs at least three sprites.
	/// </summary>
	public Sprite[] cones;
	void Start()
	{
		Camera.main.aspect = 1.5f;
		DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.BottomCenter);

	}

	/// <summary>
	/// This matches the first stage of the dough step, except that it makes tray1 draggable.
	/// </summary>
	void on11()
	{
		GameObject.Find("msound").GetComponent<AudioSource>().Play();
		GameObject.Find("click1").GetComponent<AudioSource>().Play();
		GameObject.Find("hit1").GetComponent<ParticleSystem>().Play();

		GameObject.Find("weel1").GetComponent<Animator>().enabled=true;
		GameObject.Find("weel2").GetComponent<Animator>().enabled=true;

		GameObject.Find("onbutton").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find("onbutton").GetComponent<Animator>().enabled=false;
		iTween.ScaleTo(GameObject.Find("onbutton"),iTween.Hash("x",1f,"y",1f,"easetype",iTween.EaseType.linear,"time",0.01f,"islocal",true));

		GameObject.Find("tray1").GetComponent<BoxCollider>().enabled=true;
		GameObject.Find("baltihand").GetComponent<SpriteRenderer>().enabled=true;
	}

	/// <summary>
	/// Written as a coroutine so it can pause 0.3 s after swapping tray1 and roti1 for tray2 and
	/// roti2, before roti2 starts moving.
	/// </summary>
	IEnumerator  OnTriggerEnter(Collider col)
	{

		if(gameObject.transform.name=="collider1" && col.gameObject.transform.name=="tray1")
        {
			Destroy(col.gameObject.GetComponent<Drag2>());
			col.gameObject.GetComponent<BoxCollider>().enabled=false;
			col.gameObject.GetComponent<SpriteRenderer>().enabled=false;
			GameObject.Find("roti1").GetComponent<SpriteRenderer>().enabled=false;
			GameObject.Find("roti2").GetComponent<SpriteRenderer>().enabled=true;
			GameObject.Find("tray2").GetComponent<SpriteRenderer>().enabled=true;
            GameObject.Find("collider1").GetComponent<BoxCollider>().enabled=false;
			GameObject.Find("baltihand").GetComponent<SpriteRenderer>().enabled=false;
			yield return new WaitForSeconds(.3f);
			// When roti2 reaches local (-2.56, 0.91) after 1 s, step2 is called by name.
			iTween.MoveTo(GameObject.Find("roti2"),iTween.Hash("x",-2.56f,"y",.91f,"easetype",iTween.EaseType.linear,"time",1f,"islocal",true,"OnComplete","step2","OnCompleteTarget",gameObject));
        }
	}

	/// <summary>
	/// The 2 s wait outlasts the 1.5 s growth of layer's y scale and the 1 s slide of tray2 out to
	/// x -8.
	/// </summary>
	IEnumerator step2()
	{

		iTween.MoveTo(GameObject.Find("tray2"),iTween.Hash("x",-8f,"easetype",iTween.EaseType.linear,"time",1f,"islocal",true));
		GameObject.Find("danay").GetComponent<ParticleSystem>().Play();
		GameObject.Find("fill").GetComponent<AudioSource>().Play();
		iTween.ScaleTo(GameObject.Find("layer"),iTween.Hash("y",1f,"easetype",iTween.EaseType.linear,"time",1.5f,"islocal",true));

		yield return new WaitForSeconds(2);
		GameObject.Find("weel1").GetComponent<Animator>().enabled=false;
		GameObject.Find("weel2").GetComponent<Animator>().enabled=false;
		GameObject.Find("msound").GetComponent<AudioSource>().Stop();

		GameObject.Find("stars").GetComponent<AudioSource>().Play();
		GameObject.Find("comp1").GetComponent<ParticleSystem>().Play();

		GameObject.Find("danay").GetComponent<ParticleSystem>().Stop();
		GameObject.Find("fill").GetComponent<AudioSource>().Stop();
		// Enabling the handle button and its hint sprite is what makes handle11 reachable.
		GameObject.Find("handle").GetComponent<tk2dButton>().enabled=true;
		GameObject.Find("handd").GetComponent<SpriteRenderer>().enabled=true;
	}

	IEnumerator handle11()
	{
		GameObject.Find("cut").GetComponent<AudioSource>().Play();
		GameObject.Find("click1").GetComponent<AudioSource>().Play();
		GameObject.Find("hit2").GetComponent<ParticleSystem>().Play();

		GameObject.Find("handle").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find("handd").GetComponent<SpriteRenderer>().enabled=false;

		// All three branches do the same thing, cones[cone]. If cone is outside 0 to 2, cone1
		// keeps the sprite it already had.
		if(GameManager.Instance.cone==0)
		{
			GameObject.Find("cone1").GetComponent<SpriteRenderer>().sprite = cones[GameManager.Instance.cone];
		}
		else if(GameManager.Instance.cone==1)
		{
			GameObject.Find("cone1").GetComponent<SpriteRenderer>().sprite = cones[GameManager.Instance.cone];
		}
		else if(GameManager.Instance.cone==2)
		{
			GameObject.Find("cone1").GetComponent<SpriteRenderer>().sprite = cones[GameManager.Instance.cone];
		}
		iTween.RotateTo(GameObject.Find("handle"),iTween.Hash("z",22.5f,"easetype",iTween.EaseType.linear,"time",0.5f,"islocal",true));
		iTween.ScaleTo(GameObject.Find("layer"),iTween.Hash("y",0f,"easetype",iTween.EaseType.linear,"time",2f,"islocal",true));
		iTween.MoveTo(GameObject.Find("cone1"),iTween.Hash("y",-1.04f,"easetype",iTween.EaseType.easeInBounce,"time",1.5f,"islocal",true));
		// The cone drops for 0.5 s before it also starts growing to scale 1 over 1 s, so the two
		// tweens overlap.
		yield return new WaitForSeconds(.5f);
		iTween.ScaleTo(GameObject.Find("cone1"),iTween.Hash("x",1f,"y",1f,"easetype",iTween.EaseType.linear,"time",1f,"islocal",true));

		yield return new WaitForSeconds(3);
		GameObject.Find("conver").GetComponent<AudioSource>().Play();
		GameObject.Find("bolt").GetComponent<Animator>().enabled=true;
		GameObject.Find("line").GetComponent<Animator>().enabled=true;
		iTween.MoveTo(GameObject.Find("cone1"),iTween.Hash("x",10.0f,"easetype",iTween.EaseType.linear,"time",3f,"islocal",true));

		yield return new WaitForSeconds(3);
		GameObject.Find("conver").GetComponent<AudioSource>().Stop();
		GameObject.Find("bolt").GetComponent<Animator>().enabled=false;
		GameObject.Find("line").GetComponent<Animator>().enabled=false;
		// Starting from 0, the first two passes give SceneCount 1 and 2, and each reloads scene7
		// with the next cone index. The third pass gives 3, which shows the stars, the particles
		// and nextbutton.
		GameManager.Instance.SceneCount++;
		GameManager.Instance.cone++;
		if(GameManager.Instance.SceneCount < 3)
		{
			Application.LoadLevel("scene7");
		}
		else if(GameManager.Instance.SceneCount >= 3)
		{
			GameObject.Find("stars").GetComponent<AudioSource>().Play();
			GameObject.Find("comp").GetComponent<ParticleSystem>().Play();

			iTween.MoveTo(GameObject.Find("nextbutton"),iTween.Hash("y",-2.45f,"easetype",iTween.EaseType.easeInOutBounce,"time",1.5f,"islocal",true));

		}


	}

	IEnumerator next1()
	{
		GameObject.Find("click1").GetComponent<AudioSource>().Play();
		GameObject.Find("nexthit").GetComponent<ParticleSystem>().Play();
		yield return new WaitForSeconds(.5f);
		// Both counters go back to 0 before moving on to SceneNumber 8, so a later entry starts
		// again with cones[0].
		GameManager.Instance.SceneCount = GameManager.Instance.cone = 0;
		LoadingScene.SceneNumber=8;
		UnityEngine.SceneManagement.SceneManager.LoadScene("LoadingScene");
	}

	void Update(){


		if (Input.GetKeyDown (KeyCode.Escape) )
		{
			// Back leads to step 6. SceneCount and cone are reset on leaving, here and in next1, so
			// the cone step starts from its first cone when it is entered again.
			GameManager.Instance.place_selected = 1;
			GameManager.Instance.SceneCount = GameManager.Instance.cone = 0;
			LoadingScene.SceneNumber = 6;
			Application.LoadLevel("LoadingScene");
		}
	}
}
