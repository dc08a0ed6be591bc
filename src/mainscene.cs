/*
 * Sets up the title screen. It fixes the camera aspect, shows a banner, keeps the background sound
 * object across scene loads and starts looping bounce and swing tweens. Each of the three
 * coroutines plays a click and a particle burst and waits half a second so that feedback is seen.
 * Then it either goes to the loading scene with SceneNumber 1 or opens a store page.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

public class mainscene : MonoBehaviour {

	// Use this for initialization
	void Start () {

		// 1.5 is a 3:2 width-to-height ratio, and it applies whatever the real shape of the screen
		// is.
		Camera.main.aspect = 1.5f;
		DorbeVan.ShowAddBanner (DorbeVan.TeldetixAdPostion.BannerCenter);
		DontDestroyOnLoad(GameObject.Find("bgsound"));
		iTween.MoveTo(GameObject.Find("play"),iTween.Hash("y",-0.4f,"easetype", iTween.EaseType.easeInOutBounce,"speed",2f));
		iTween.MoveTo(GameObject.Find("title"),iTween.Hash("x",0.13f,"y",1.24f,"easetype", iTween.EaseType.easeInOutBounce,"speed",2f));
		// pingPong makes the title rock out to 20 degrees and back without end, and rateus and
		// moregames do the same at 5 degrees.
		iTween.RotateTo(GameObject.Find ("title"),iTween.Hash("z",20f,"easetype",iTween.EaseType.linear,"speed",50f,"looptype",iTween.LoopType.pingPong));
		iTween.RotateTo(GameObject.Find ("rateus"),iTween.Hash("z",5f,"easetype",iTween.EaseType.linear,"speed",100f,"looptype",iTween.LoopType.pingPong));
		iTween.RotateTo(GameObject.Find ("moregames"),iTween.Hash("z",5f,"easetype",iTween.EaseType.linear,"speed",100f,"looptype",iTween.LoopType.pingPong));

		
	}

	IEnumerator play1 ()
	{
		GameObject.Find("click1").GetComponent<AudioSource>().Play();
		
		GameObject.Find("hit").GetComponent<ParticleSystem>().Play();
		
		yield return new WaitForSeconds(.5f);
		LoadingScene.SceneNumber = 1;
		SceneManager.LoadScene("LoadingScene");
	}
	
	IEnumerator rateus1 ()
	{
		GameObject.Find("click1").GetComponent<AudioSource>().Play();
		
		GameObject.Find("hit2").GetComponent<ParticleSystem>().Play();
		
		yield return new WaitForSeconds(.5f);
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.farmgame");


	}
	IEnumerator moregames1 ()
	{
		
		GameObject.Find("click1").GetComponent<AudioSource>().Play();
		
		GameObject.Find("hit1").GetComponent<ParticleSystem>().Play();
		
		yield return new WaitForSeconds(.5f);
		Application.OpenURL("https://play.google.com/store/apps/developer?id=ExampleStudio");

	}
	// Update is called once per frame
	void Update () {
	
	}
}
