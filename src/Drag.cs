/*
 * Lets the player drag named scene objects with the mouse and reacts when one is dropped into a
 * target area. While an ingredient (water, milk, cream, sugar, butter or chocolate) is held inside
 * a fixed rectangle, it is snapped into place, SceneOne is told which ingredient arrived, and this
 * component is removed so the object stays put. The spoon instead stirs while held over the mixing
 * area: each frame it fades the ingredient sprites and drives the mixing animation until the
 * chocolate layer is fully transparent. On release, the object goes back to the position saved in
 * the GameManager singleton at mouse down.
 */
using UnityEngine;
using System;
/// <summary>
/// OnMouseDown, OnMouseDrag and OnMouseUp only fire on objects with a collider, so the collider is
/// required.
/// </summary>
[RequireComponent(typeof(BoxCollider))]

public class Drag : MonoBehaviour
{
    /// <summary>
    /// Raised on press, on every drag frame and on release; each is null until something
    /// subscribes, hence the null checks before raising.
    /// </summary>
    public event Action ActionDownEvent;
    public event Action ActionMoveEvent;
    public event Action ActionUpEvent;
    
    /// <summary>
    /// Only its z is read, as the depth passed to ScreenToWorldPoint.
    /// </summary>
    private Vector3 screenPoint;
    /// <summary>
    /// Gap between the object's position and the grab point, so the object keeps its place under
    /// the cursor instead of jumping so its centre sits on it.
    /// </summary>
    private Vector3 offset;
    
    void OnMouseDown()
    {
        // For example, an object at (1, 2) grabbed at world point (1.5, 2) gets offset (-0.5, 0),
        // and every later drag frame adds that back.
        this.offset = this.gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, this.screenPoint.z));
        Cursor.visible = false;
        if (this.ActionDownEvent != null) ActionDownEvent();
       
        // The start position is kept in one shared slot, which OnMouseUp reads to send the object
        // back.
        GameManager.Instance.old_Pos = this.gameObject.transform.position;
    }
    
    void OnMouseDrag()
    {
        Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, this.screenPoint.z);
        Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
        transform.position = curPosition;
        
        if (this.ActionMoveEvent != null) ActionMoveEvent();

        // Only one name can match, so at most one of these blocks runs per frame.
        if (transform.name == "Water")
        {

            // Ingredients share one target rectangle, open on every side: x between -3.79 and 0, y
            // between -1.89 and 1.5. A drop at (-2, 0) counts; one at exactly x = 0 does not.
            if (this.gameObject.transform.position.x > -3.79f) {
                if (this.gameObject.transform.position.x < 0f) {
                    if (this.gameObject.transform.position.y > -1.89f) {
                        if (this.gameObject.transform.position.y < 1.5f)
                        {

                            // The object is looked up by name rather than through this transform.
                            GameObject.Find("Water").GetComponent<tk2dSprite>().SetSprite("water-open-bottle");
                            GameObject.Find("Water").transform.position = new Vector2(-1f, .8876821f);
                            GameObject.Find("Scene_1").GetComponent<SceneOne>().Take_Water();
                            // Removing the component stops later drag frames, and its OnMouseUp no
                            // longer runs, so the snapped position is not reset to old_Pos.
                            Destroy(GameObject.Find("Water").GetComponent<Drag>());

                        }
                    }
                }
            }
        }

        if (transform.name == "Milk")
        {
            if (this.gameObject.transform.position.x > -3.79f)
            {
                if (this.gameObject.transform.position.x < 0f)
                {
                    if (this.gameObject.transform.position.y > -1.89f)
                    {
                        if (this.gameObject.transform.position.y < 1.5f)
                        {

                            GameObject.Find("Milk").GetComponent<tk2dSprite>().SetSprite("open-bottle");
                            GameObject.Find("Milk").transform.position = new Vector2(-1f, .8876821f);
                            GameObject.Find("Scene_1").GetComponent<SceneOne>().Take_Milk();
                            Destroy(GameObject.Find("Milk").GetComponent<Drag>());

                        }
                    }
                }
            }
        }


        if (transform.name == "Cream_Cup")
        {
            if (this.gameObject.transform.position.x > -3.79f)
            {
                if (this.gameObject.transform.position.x < 0f)
                {
                    if (this.gameObject.transform.position.y > -1.89f)
                    {
                        if (this.gameObject.transform.position.y < 1.5f)
                        {

                            // Cream gets no sprite swap, only a snap to its resting spot.
                            GameObject.Find("Cream_Cup").transform.position = new Vector2(-1.157378f, 1);
                            GameObject.Find("Scene_1").GetComponent<SceneOne>().Take_Cream();
                            Destroy(GameObject.Find("Cream_Cup").GetComponent<Drag>());

                        }
                    }
                }
            }
        }

        
        if (transform.name == "Plate_S")
        {
            if (this.gameObject.transform.position.x > -3.79f)
            {
                if (this.gameObject.transform.position.x < 0f)
                {
                    if (this.gameObject.transform.position.y > -1.89f)
                    {
                        if (this.gameObject.transform.position.y < 1.5f)
                        {

                            GameObject.Find("Plate_S").transform.position = new Vector2(-1.501457f, 1.5f);
                            GameObject.Find("Scene_1").GetComponent<SceneOne>().Take_Sugar();
                            Destroy(GameObject.Find("Plate_S").GetComponent<Drag>());

                        }
                    }
                }
            }
        }

        if (transform.name == "Plate_B")
        {
            if (this.gameObject.transform.position.x > -3.79f)
            {
                if (this.gameObject.transform.position.x < 0f)
                {
                    if (this.gameObject.transform.position.y > -1.89f)
                    {
                        if (this.gameObject.transform.position.y < 1.5f)
                        {

                            // Butter and chocolate plates snap to the same spot.
                            GameObject.Find("Plate_B").transform.position = new Vector2(-1.682824f, 1.5f);
                            GameObject.Find("Scene_1").GetComponent<SceneOne>().Take_Butter();
                            Destroy(GameObject.Find("Plate_B").GetComponent<Drag>());

                        }
                    }
                }
            }
        }

        if (transform.name == "Plate_C")
        {
            if (this.gameObject.transform.position.x > -3.79f)
            {
                if (this.gameObject.transform.position.x < 0f)
                {
                    if (this.gameObject.transform.position.y > -1.89f)
                    {
                        if (this.gameObject.transform.position.y < 1.5f)
                        {

                            GameObject.Find("Plate_C").transform.position = new Vector2(-1.682824f, 1.5f);
                            GameObject.Find("Scene_1").GetComponent<SceneOne>().Take_Chocolate();
                            Destroy(GameObject.Find("Plate_C").GetComponent<Drag>());

                        }
                    }
                }
            }
        }

        // Unlike the ingredients, the spoon is not removed on first entry; it keeps stirring over
        // many drag frames until the mix is done.
        if (transform.name == "Spoon")
        {
            // Mixing area: x between -1.56 and 0.56, y between -0.51 and 0.67, all strict.
            if (this.gameObject.transform.position.x > -1.56f)
            {
                if (this.gameObject.transform.position.x < 0.56f)
                {
                    if (this.gameObject.transform.position.y > -0.51f)
                    {
                        if (this.gameObject.transform.position.y < 0.67f)
                        {

                            GameObject.Find("Spoon").GetComponent<tk2dSprite>().SetSprite("half-spoon");
                            // The stirring sound is only started when not already playing, since
                            // this runs every drag frame.
                            if (!GameObject.Find("LSound").GetComponent<AudioSource>().isPlaying) GameObject.Find("LSound").GetComponent<AudioSource>().Play();
                            Debug.Log("Spoon is being taken");

                            // Each frame inside the area lowers alpha by 0.005 and resets the tint
                            // to white. From alpha 1, 100 frames reach 0.5 and 200 reach 0; cream
                            // drops 0.05 a frame, so from 1 it is gone after 20.
                            GameObject.Find("Water_P").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, GameObject.Find("Water_P").GetComponent<tk2dSprite>().color.a - 0.005f);
                            GameObject.Find("Milk_P").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, GameObject.Find("Milk_P").GetComponent<tk2dSprite>().color.a - 0.005f);
                            GameObject.Find("Cream_in_P").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, GameObject.Find("Cream_in_P").GetComponent<tk2dSprite>().color.a - 0.05f);
                            GameObject.Find("Sugar_P").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, GameObject.Find("Sugar_P").GetComponent<tk2dSprite>().color.a - 0.005f);
                            GameObject.Find("Butter_P").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, GameObject.Find("Butter_P").GetComponent<tk2dSprite>().color.a - 0.005f);
                            GameObject.Find("Chocolate_P").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, GameObject.Find("Chocolate_P").GetComponent<tk2dSprite>().color.a - 0.005f);

                            // The chocolate layer's alpha alone decides when mixing starts and
                            // ends.
                            if (GameObject.Find("Chocolate_P").GetComponent<tk2dSprite>().color.a <= 0.5f)
                            {
                                print(" Anim 1");

                                // When the flag is set, the animation is started from the
                                // beginning once and the flag cleared; after that, later frames
                                // resume the animation paused when the spoon left the area.
                                if(GameManager.Instance.b_isAnimPlay == true)
                                {
                                    print(" Anim 2");
                                    GameObject.Find("Mixing_Layer").GetComponent<tk2dSpriteAnimator>().Play();
                                    GameManager.Instance.b_isAnimPlay = false;
                                }
                                else
                                {
                                    print(" Anim 3");
                                    GameObject.Find("Mixing_Layer").GetComponent<tk2dSpriteAnimator>().Resume();
                                    if (!GameObject.Find("LSound").GetComponent<AudioSource>().isPlaying) GameObject.Find("LSound").GetComponent<AudioSource>().Play();
                                }
                                
                                // Finishing step: stop mixing, slide the spoon off screen, switch
                                // sounds and particles, show the final mix sprite, and enable the
                                // stove button for the next stage.
                                if (GameObject.Find("Chocolate_P").GetComponent<tk2dSprite>().color.a <= 0f)
                                {

                                    GameObject.Find("Mixing_Layer").GetComponent<tk2dSpriteAnimator>().Stop();
                                    iTween.MoveTo(GameObject.Find("Spoon"), iTween.Hash("x", 7f, "y", -0.6361458f));
                                    GameObject.Find("LSound").GetComponent<AudioSource>().Stop();
                                    GameObject.Find("APSound").GetComponent<AudioSource>().Play();
                                    GameObject.Find("p2").GetComponent<ParticleSystem>().Play();
                                    GameObject.Find("Chocolate_Particle").GetComponent<ParticleSystem>().Stop();
                                    Destroy(GameObject.Find("Spoon").GetComponent<Drag>());
                                    GameObject.Find("Mixing_Layer").GetComponent<tk2dSprite>().SetSprite("anim3");

                                    GameObject.Find("Stove").GetComponent<tk2dButton>().enabled = true;
                                    GameObject.Find("Scene_1").GetComponent<SceneOne>().Take_Spoon();
                                    iTween.MoveTo(GameObject.Find("Hand"), iTween.Hash("x", 1.5f, "y", -2f, "time", 0.5f, "easetype", iTween.EaseType.linear));

                                }
                            }
                            // Returning here skips the pause block below, which runs only when the
                            // spoon is outside the area.
                            return;
                        }
                    }
                }
            }
            // Leaving the area pauses stirring: sound stops, the spoon shows its clean sprite, and
            // the animation pauses so it can be resumed later.
            print(" Anim 4");
            GameObject.Find("LSound").GetComponent<AudioSource>().Stop();
            GameObject.Find("Spoon").GetComponent<tk2dSprite>().SetSprite("wooden-spoon");
            GameObject.Find("Mixing_Layer").GetComponent<tk2dSpriteAnimator>().Pause();
        }        
    }

    
    /// <summary>
    /// Any object still carrying this component is sent back to where the drag began.
    /// </summary>
    void OnMouseUp()
    {
        Cursor.visible = true;
        if (this.ActionUpEvent != null) ActionUpEvent();

        // Releasing the spoon also stops the stirring sound and restores its clean sprite.
        if (transform.name == "Spoon")
        {
            GameObject.Find("LSound").GetComponent<AudioSource>().Stop();
            GameObject.Find("Spoon").GetComponent<tk2dSprite>().SetSprite("wooden-spoon");            
        }
        // old_Pos holds whatever the last OnMouseDown stored.
        this.gameObject.transform.position = GameManager.Instance.old_Pos;
    }
}
