/*
 * Lets the player drag a sprite with the mouse and then returns it to where it started.
 * OnMouseDown saves the start position in the shared GameManager.Instance.old_position, raises the
 * sorting order and toggles hint sprites picked by the object's name. OnMouseDrag follows the
 * pointer. OnMouseUp undoes the name-based toggles, raises ActionUpEvent and snaps the object
 * back.
 */
using UnityEngine;
// ドラッグ操作を検出するコンポーネント
[RequireComponent (typeof (BoxCollider))]
public class Drag : MonoBehaviour {
	Vector3 screenPoint;
	/// <summary>
	/// Gap from pointer to object at press time keeps the grab point under the cursor, e.g. object
	/// at x 2 and pointer at x 1.5 give offset x 0.5.
	/// </summary>
	Vector3 offset;




	// 押した時に呼び出されるイベント
	public event System.Action ActionDownEvent;

	// ドラッグ中に呼び出されるイベント
	public event System.Action ActionMoveEvent;

	// 離した時に呼び出されるイベント
	public event System.Action ActionUpEvent;


	// クリックした時に呼び出される
	void OnMouseDown() {
	
		gameObject.GetComponent<SpriteRenderer>().sortingOrder=8;
		GameObject.Find ("dragsound").GetComponent<AudioSource> ().Play ();

		// Eggs pause their animation and show the "handd" hint while held; OnMouseUp reverses each
		// of these name-based toggles.
		if (gameObject.name == "egg1" || gameObject.name == "egg11" || gameObject.name == "egg2" || gameObject.name == "egg22" || gameObject.name == "egg3" || gameObject.name == "egg33") 
		{

			gameObject.GetComponent<Animator> ().enabled = false;


			GameObject.Find ("handd").GetComponent<SpriteRenderer> ().enabled = true;

		}
		if (gameObject.name == "basket") 
		{

			GameObject.Find ("handd2").GetComponent<SpriteRenderer> ().enabled = false;
		}

		if (gameObject.name == "jar") 
		{
			gameObject.GetComponent<SpriteRenderer>().sortingOrder=18;
			GameObject.Find("handjar").GetComponent<SpriteRenderer>().enabled=false;
		}

		if (gameObject.name == "sugarcane1" || gameObject.name == "sugarcane2" || gameObject.name == "sugarcane3") {

					
			// Scales to 0.7 by 0.5 over 0.01 seconds, so the change is almost instant.
			iTween.ScaleTo(this.gameObject,iTween.Hash("x",0.7f,"y",0.5f,"easetype", iTween.EaseType.linear,"time",0.01f,"islocal",true));
					
			gameObject.GetComponent<Animator> ().enabled = false;


			GameObject.Find ("handd").GetComponent<SpriteRenderer> ().enabled = true;


		}

		// offsetは自身の座標とマウス位置との差
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));

		// マウスを見えるようにする
		Cursor.visible = true;
		
		// イベント
		if(ActionDownEvent != null) {
			ActionDownEvent();
		}

		// One slot on GameManager, overwritten by each press.
		GameManager.Instance.old_position=gameObject.transform.position;

	}

	// ドラッグした時に呼び出される
	void OnMouseDrag(){
		
		// スクリーン座標
		Vector3 posScreen = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);

		// ワールド座標
		Vector3 posWorld = Camera.main.ScreenToWorldPoint(posScreen) + offset;

		// オブジェクトを移動させる
		transform.position = posWorld;
		
		// イベント
		if(ActionMoveEvent != null) {
			ActionMoveEvent();
		}
	}
	
	// 離した時に呼び出される
	void OnMouseUp() {

		if (gameObject.name == "egg1" || gameObject.name == "egg11" || gameObject.name == "egg2" || gameObject.name == "egg22" || gameObject.name == "egg3" || gameObject.name == "egg33") 
		{

			gameObject.GetComponent<Animator> ().enabled = true;


			GameObject.Find ("handd").GetComponent<SpriteRenderer> ().enabled = false;

		}
		if (gameObject.name == "basket") 
		{

			GameObject.Find ("handd2").GetComponent<SpriteRenderer> ().enabled = true;
		}

		if (gameObject.name == "jar") 
		{
			GameObject.Find("handjar").GetComponent<SpriteRenderer>().enabled=true;
		}

		if (gameObject.name == "sugarcane1" || gameObject.name == "sugarcane2" || gameObject.name == "sugarcane3") {

			gameObject.GetComponent<Animator> ().enabled = true;


			GameObject.Find ("handd").GetComponent<SpriteRenderer> ().enabled = false;


		}

		// マウスを見えるようにする
		Cursor.visible = true;

		// イベント
		if(ActionUpEvent != null) {
			ActionUpEvent();
		}
		// Runs after ActionUpEvent, so handlers still see the drop position before the object goes
		// back.
		gameObject.transform.position=GameManager.Instance.old_position;

	}
}
