using UnityEngine;

/// <summary>
/// Added to "Bg" by SceneThree. Each tap is one bite; SceneThree's Update acts on the count.
/// </summary>
public class EatScript : MonoBehaviour
{
	void OnMouseDown()
	{
		GameManager.Instance.count++;
	}
}
