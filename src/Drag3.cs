/*
 * Same drag-and-snap-back behaviour as Drag2, but hides the object named "handd" for every drag
 * instead of choosing a target by this object's name, and plays the shared "dragsound" on each
 * press.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// ドラッグ可能
/// BoxColliderがAttachされなければならない
/// </summary>
[RequireComponent(typeof(BoxCollider))]
public class Drag3 : MonoBehaviour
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
    private Vector3 offset;

    void OnMouseDown()
    {
        GameObject.Find("dragsound").GetComponent<AudioSource>().Play();
        GameObject.Find("handd").GetComponent<SpriteRenderer>().enabled = false;

        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z)); //オブジェクトの座標-クリック座標  
        Cursor.visible = true;


        if (ActionDownEvent != null)
        {
            // ドラッグ開始を告知
            ActionDownEvent();
        }

        // Stored in the shared GameManager slot after ActionDownEvent fires; OnMouseUp reads it
        // back as the return position.
        GameManager.Instance.old_position = gameObject.transform.position;
    }

    void OnMouseDrag()
    {
        Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
        // Adding the offset from OnMouseDown keeps the original grab point under the cursor for
        // the whole drag.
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
        // Restores the "handd" sprite hidden on press; it is found by name again, so it must still
        // be active in the scene.
        GameObject.Find("handd").GetComponent<SpriteRenderer>().enabled = true;
        Cursor.visible = true;
        

        if (ActionUpEvent != null)
        {
            // ドラッグ終了を告知
            ActionUpEvent();
        }

        // Snaps the object back after ActionUpEvent, discarding where it was dropped.
        gameObject.transform.position = GameManager.Instance.old_position;
    }
}
