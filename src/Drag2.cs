/*
 * Lets the player drag an object with the mouse and snaps it back to its start on release,
 * toggling scene objects looked up by name while the drag lasts. OnMouseDown plays the shared drag
 * sound, hides a hint sprite chosen by this object's name, records the grab offset, fires
 * ActionDownEvent and saves the start position in GameManager.Instance.old_position. OnMouseDrag
 * moves the object under the cursor, and OnMouseUp undoes the name-based changes and moves the
 * object back to that saved position. Every draggable writes the same old_position slot, so the
 * press, drag and release of one object must not interleave with another's.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// ドラッグ可能
/// BoxColliderがAttachされなければならない
/// </summary>
[RequireComponent(typeof(BoxCollider))]
public class Drag2 : MonoBehaviour
{
    #region Public Events

    /// <summary>
    /// ドラッグ開始時イベント
    /// </summary>
    public event Action ActionDownEvent;

    /// <summary>
    /// ドラッグ移動時イベント
    /// </summary>
    public event Action ActionMoveEvent;

    /// <summary>
    /// ドラッグ終了時イベント
    /// </summary>
    public event Action ActionUpEvent;
    #endregion


    private Vector3 screenPoint;
    /// <summary>
    /// World-space gap between the object and the grab point, kept so the object does not jump to
    /// centre on the cursor.
    /// </summary>
    private Vector3 offset;

    void OnMouseDown()
    {
        GameObject.Find("dragsound").GetComponent<AudioSource>().Play();
        // For "closepack", pressing swaps the animated closed pack for the "pack" sprite and
        // starts the "beems" particles; OnMouseUp reverses all four changes.
        if(gameObject.name == "closepack")
        {
            GameObject.Find("closepack").GetComponent<Animator>().enabled = false;
            GameObject.Find("closepack").GetComponent<SpriteRenderer>().enabled = false;


            GameObject.Find("pack").GetComponent<SpriteRenderer>().enabled = true;
           GameObject. Find("beems").GetComponent<ParticleSystem>().Play();
        }
       


        if (gameObject.name == "balti")
        {
            
            GameObject.Find("baltihand").GetComponent<SpriteRenderer>().enabled = false;
        }
        if (gameObject.name == "tray1")
        {

            GameObject.Find("baltihand").GetComponent<SpriteRenderer>().enabled = false;
        }
        if (gameObject.name == "bool")
        {

            GameObject.Find("handd").GetComponent<SpriteRenderer>().enabled = false;
        }
        if (gameObject.name == "cone")
        {

            GameObject.Find("handd1").GetComponent<SpriteRenderer>().enabled = false;
        }


        // Example: object at x=5 and the cursor maps to x=3, so offset is 2; moving the cursor to
        // x=4 in OnMouseDrag then places the object at 6.
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z)); //オブジェクトの座標-クリック座標  
        Cursor.visible = true;


        if (ActionDownEvent != null)
        {
            // ドラッグ開始を告知
            ActionDownEvent();
        }

        // Saved after ActionDownEvent runs, so a handler that moves the object changes the
        // position OnMouseUp returns to.
        GameManager.Instance.old_position = gameObject.transform.position;
    }

    void OnMouseDrag()
    {
        Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
        Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
        transform.position = curPosition;

        if (ActionMoveEvent != null)
        {
            // ドラッグ中を告知
            ActionMoveEvent();
        }
    }

    void OnMouseUp()
    {
        
        if (gameObject.name == "closepack")
        {
            GameObject.Find("closepack").GetComponent<Animator>().enabled = true;
            GameObject.Find("closepack").GetComponent<SpriteRenderer>().enabled = true;


            GameObject.Find("pack").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("beems").GetComponent<ParticleSystem>().Stop();
        }
        if (gameObject.name == "balti")
        {

            GameObject.Find("baltihand").GetComponent<SpriteRenderer>().enabled = true;
        }
        if (gameObject.name == "tray1")
        {

            GameObject.Find("baltihand").GetComponent<SpriteRenderer>().enabled = true;
        }
        if (gameObject.name == "bool")
        {

            GameObject.Find("handd").GetComponent<SpriteRenderer>().enabled = true;
        }
        if (gameObject.name == "cone")
        {

            GameObject.Find("handd1").GetComponent<SpriteRenderer>().enabled = true;
        }

        Cursor.visible = true;


        if (ActionUpEvent != null)
        {
            // ドラッグ終了を告知
            ActionUpEvent();
        }

        // Runs after ActionUpEvent, so any position a release handler sets is overwritten and the
        // object always ends where the drag began.
        gameObject.transform.position = GameManager.Instance.old_position;
    }
}
