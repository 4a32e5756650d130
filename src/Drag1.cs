/*
 * Drags the pan with the mouse and, once it is held inside a target rectangle, snaps it into
 * place, tells the Puring component the pan arrived, and removes this component so it stays there.
 * Otherwise, release returns the pan to the start position saved in the GameManager singleton at
 * mouse down.
 */
using UnityEngine;
using System;

[RequireComponent(typeof(BoxCollider))]

public class Drag1 : MonoBehaviour
{
    public event Action ActionDownEvent;
    public event Action ActionMoveEvent;
    public event Action ActionUpEvent;

    private Vector3 screenPoint;
    private Vector3 offset;

    void OnMouseDown()
    {
        this.offset = this.gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, this.screenPoint.z));
        Cursor.visible = false;
        if (this.ActionDownEvent != null) ActionDownEvent();

        // Shares the old_Pos slot with Drag, so both rely on one drag happening at a time.
        GameManager.Instance.old_Pos = this.gameObject.transform.position;
    }

    void OnMouseDrag()
    {
        Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, this.screenPoint.z);
        Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
        transform.position = curPosition;

        if (this.ActionMoveEvent != null) ActionMoveEvent();


        if (transform.name == "Pan")
        {

            // The hand sprite is replaced on every drag frame, as soon as the pan moves.
            GameObject.Find("Hand").GetComponent<tk2dSprite>().SetSprite("Empty_Obj");

            // Target area for the pan: x between 0 and 2, y between -2 and 1, all strict.
            if (this.gameObject.transform.position.x > 0f)
            {
                if (this.gameObject.transform.position.x < 2f)
                {
                    if (this.gameObject.transform.position.y > -2f)
                    {
                        if (this.gameObject.transform.position.y < 1f)
                        {
                            GameObject.Find("Pan").transform.position = new Vector2(.1783133f, .5769027f);
                            GameObject.Find("Puring_Scene").GetComponent<Puring>().Take_Pan();
                            // Once this component is gone, its OnMouseUp no longer runs, so the
                            // pan keeps its snapped position.
                            Destroy(GameObject.Find("Pan").GetComponent<Drag1>());
                        }
                    }
                }
            }
        }
    }


    void OnMouseUp()
    {
        Cursor.visible = true;
        if (this.ActionUpEvent != null) ActionUpEvent();

        // Undoes any drag that did not reach the target.
        this.gameObject.transform.position = GameManager.Instance.old_Pos;
    }
}
