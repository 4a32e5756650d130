using UnityEngine;

/// <summary>
/// The rate-us call-out, on its own object. SceneThree sets b_isRateUs on its start and calls
/// ShowCallOut, which clears it, so the call-out shows once a visit.
/// </summary>
public class RateUSDailouge : MonoBehaviour
{
	public void ShowCallOut()
	{
		if (GameManager.Instance.b_isRateUs)
		{
			iTween.ScaleTo (this.gameObject, iTween.Hash ("scale", new Vector3(1, 1, 1), "time", .5f, "easeType", iTween.EaseType.easeOutBack, "delay", 0.5f));
			GameManager.Instance.b_isRateUs = false;
		}
	}
}
