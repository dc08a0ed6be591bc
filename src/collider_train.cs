/*
 * When a basket enters the train's trigger, this locks the basket in place, swaps basket1 for
 * basket2 and plays feedback. It then drives the train away and slides the next button into view.
 * It acts only when the component sits on an object named train.
 */
using UnityEngine;
using System.Collections;

public class collider_train : MonoBehaviour {
	public GameObject basket1;
	public GameObject basket2;
	// Use this for initialization
	void Start () {
	
	}
	IEnumerator OnTriggerEnter(Collider col)


	{
		if(gameObject.transform.name == "train" && col.gameObject.transform.name == "basket")
		{
			col.gameObject.GetComponent<BoxCollider>().enabled = false;
			Destroy(col.gameObject.GetComponent<Drag>());
			GameObject.Find("handd2").GetComponent<SpriteRenderer>().enabled = false;
			basket1.SetActive(false);
			basket2.SetActive(true);
			GameObject.Find("stars").GetComponent<AudioSource>().Play();
			GameObject.Find("hit3").GetComponent<ParticleSystem>().Play();
			// After a 1s pause the train takes 2s to move, and the 2.2s wait outlasts that move so
			// the sound stops after the train arrives.
			yield return new WaitForSeconds(1f);
			GameObject.Find("trainsound").GetComponent<AudioSource>().Play();

			iTween.MoveTo(GameObject.Find("train"),iTween.Hash("x",13.44f,"easetype", iTween.EaseType.linear,"time",2f,"islocal",true));
			yield return new WaitForSeconds(2.2f);
			GameObject.Find("trainsound").GetComponent<AudioSource>().Stop();

			iTween.MoveTo(GameObject.Find("nextbutton"),iTween.Hash("y",-2.4f,"easetype", iTween.EaseType.easeInOutBounce,"time",1.5f,"islocal",true));
		}
	}



	// Update is called once per frame
	void Update () {
	
	}
}
