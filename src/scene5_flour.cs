/*
 * Runs the flour scene as a fixed sequence. The on button starts the wheels and lets balti be
 * dropped; dropping balti onto collider1 pours it. The tween callbacks step2 and step3 then play
 * the filling effects and enable the handle. The handle coroutine plays the powder effect and
 * brings in the next button, which loads scene 6. Each stage enables the control that starts the
 * next one, so they run in this order.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

public class scene5_flour : MonoBehaviour {

	// Use this for initialization
	void Start () {
		Camera.main.aspect = 1.5f;
		DorbeVan.ShowAddBanner (DorbeVan.TeldetixAdPostion.BottomCenter);
	}
	void on11()
	{
		GameObject.Find("msound").GetComponent<AudioSource>().Play();
		GameObject.Find("weel1").GetComponent<Animator>().enabled = true;
		GameObject.Find("weel2").GetComponent<Animator>().enabled = true;
		GameObject.Find("click1").GetComponent<AudioSource>().Play();
		GameObject.Find("hit1").GetComponent<ParticleSystem>().Play();
		GameObject.Find("onbutton").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("onbutton").GetComponent<Animator>().enabled = false;
		// The Animator on onbutton is stopped above, so this snaps its scale back to 1 almost at
		// once, in 0.01 seconds.
		iTween.ScaleTo(GameObject.Find("onbutton"),iTween.Hash("x",1f,"y",1f,"easetype",iTween.EaseType.linear,"time",0.01f,"islocal",true));
		// Only from here on can balti be dropped onto collider1; the hand sprite hints at it.
		GameObject.Find("balti").GetComponent<BoxCollider>().enabled = true;
		GameObject.Find("baltihand").GetComponent<SpriteRenderer>().enabled = true;
	}
	void OnTriggerEnter(Collider col)
	{
		// Fires only for the collider1 instance when the object named balti touches it.
		if(this.gameObject.transform.name=="collider1" && col.gameObject.transform.name=="balti")
		{
			// Removing Drag2 and disabling both colliders makes this branch run once and stops the
			// player moving balti during the pour.
			Destroy(col.gameObject.GetComponent<Drag2>());
			col.gameObject.GetComponent<BoxCollider>().enabled=false;
			GameObject.Find("collider1").GetComponent<BoxCollider>().enabled=false;
			GameObject.Find("baltihand").GetComponent<SpriteRenderer>().enabled=false;
			iTween.MoveTo(GameObject.Find("balti"),iTween.Hash("x",-4.67f,"y",1.23f,"easetype",iTween.EaseType.linear,"time",0.2f,"islocal",true));
			// The tilt to -50 degrees takes 0.3 s against the 0.2 s move, and its completion calls
			// step2 by name.
			iTween.RotateTo(GameObject.Find("balti"),iTween.Hash("z",-50f,"easetype",iTween.EaseType.linear,"time",0.3f,"islocal",true,
				"OnComplete","step2","OnCompleteTarget",this.gameObject));
		}
	}
	void step2()
	{
		GameObject.Find("fill").GetComponent<AudioSource>().Play();
		GameObject.Find("danay").GetComponent<ParticleSystem>().Play();
		// Both scale tweens last 4 s, so layer fills while seeds shrink, but only the seeds tween
		// calls step3.
		iTween.ScaleTo(GameObject.Find("seeds"),iTween.Hash("x",0f,"y",0f,"easetype",iTween.EaseType.linear,"time",4f,"islocal",true,
			"OnComplete","step3","OnCompleteTarget",this.gameObject));
		GameObject.Find("ata").GetComponent<ParticleSystem>().Play();
		iTween.ScaleTo(GameObject.Find("layer"),iTween.Hash("y",1f,"easetype",iTween.EaseType.linear,"time",4f,"islocal",true));
	}
	void step3()
	{
		GameObject.Find("fill").GetComponent<AudioSource>().Stop();
		GameObject.Find("stars").GetComponent<AudioSource>().Play();
		GameObject.Find("comp1").GetComponent<ParticleSystem>().Play();
		GameObject.Find("danay").GetComponent<ParticleSystem>().Stop();
		GameObject.Find("ata").GetComponent<ParticleSystem>().Stop();
		// balti slides off to local x -8 while the handle button and its hint become active.
		iTween.MoveTo(GameObject.Find("balti"),iTween.Hash("x",-8f,"easetype",iTween.EaseType.linear,"time",1f,"islocal",true));
		GameObject.Find("msound").GetComponent<AudioSource>().Stop();
		GameObject.Find("handle").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("handd").GetComponent<SpriteRenderer>().enabled = true;
		GameObject.Find("weel1").GetComponent<Animator>().enabled = false;
		GameObject.Find("weel2").GetComponent<Animator>().enabled = false;
	}
	/// <summary>
	/// Timeline from the handle press: the handle rotates over 1 s, flor starts moving at 1.5 s and
	/// stops at 4.5 s, the effects stop at 5 s, and the next button appears at 6 s.
	/// </summary>
	IEnumerator handle11()
	{
		GameObject.Find("fill").GetComponent<AudioSource>().Play();
		GameObject.Find("click1").GetComponent<AudioSource>().Play();
		GameObject.Find("hit2").GetComponent<ParticleSystem>().Play();
		GameObject.Find("handle").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("handd").GetComponent<SpriteRenderer>().enabled = false;
		iTween.RotateTo(GameObject.Find("handle"),iTween.Hash("z",-90f,"easetype",iTween.EaseType.linear,"time",1f,"islocal",true));
		GameObject.Find("powder").GetComponent<ParticleSystem>().Play();
		yield return new WaitForSeconds(1.5f);
		iTween.MoveTo(GameObject.Find("flor"),iTween.Hash("y",0.61f,"easetype",iTween.EaseType.linear,"time",3f,"islocal",true));
		yield return new WaitForSeconds(3.5f);
		GameObject.Find("fill").GetComponent<AudioSource>().Stop();
		GameObject.Find("powder").GetComponent<ParticleSystem>().Stop();
		GameObject.Find("stars").GetComponent<AudioSource>().Play();
		GameObject.Find("comp").GetComponent<ParticleSystem>().Play();
		yield return new WaitForSeconds(1f);
		iTween.MoveTo(GameObject.Find("nextbutton"),iTween.Hash("y",-2.45f,"easetype",iTween.EaseType.easeInOutBounce,"time",1.5f,"islocal",true));
	}
	IEnumerator next1()
	{
		GameObject.Find("click1").GetComponent<AudioSource>().Play();
		GameObject.Find("nexthit").GetComponent<ParticleSystem>().Play();
		// Waits half a second so the click feedback shows, then loads LoadingScene with scene
		// number 6.
		yield return new WaitForSeconds(0.5f);
		LoadingScene.SceneNumber=6;
		SceneManager.LoadScene("LoadingScene");
	}
	void Update()
	{
		// Escape goes back through LoadingScene with scene number 4 and place_selected set to 1.
		if (Input.GetKeyDown (KeyCode.Escape)) {
			GameManager.Instance.place_selected=1;
			LoadingScene.SceneNumber=4;
			Application.LoadLevel ("LoadingScene");
		}

	}
}
