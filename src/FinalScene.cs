using UnityEngine;

/// <summary>
/// Added to "Scene_3" by SceneThree. Shows the drink that the player made from the choices that
/// SceneTwo kept in GameManager.
/// </summary>
public class FinalScene : MonoBehaviour
{
	void Start()
	{
		GameObject.Find ("Cup").GetComponent<tk2dSprite>().SetSprite("cup" + GameManager.Instance.cup_select);
		GameObject.Find ("Topping").GetComponent<tk2dSprite>().SetSprite("top" + GameManager.Instance.top_select);
	}
}
