/*
 * Sets up the final scene. Start resets the shared count, adds FinalScene and EatScript, starts
 * rocking and pulsing tweens and shows the rate prompt after 2 seconds. Update reads
 * GameManager.Instance.count each frame, sliding the three buttons to x = -4 once it reaches 4 and
 * playing a celebration at 7. The button methods play BSound, then load another scene or open a
 * URL.
 */
using System.Collections;
using UnityEngine;

public class SceneThree : MonoBehaviour
{
	/// <summary>
	/// Start is a coroutine so it can wait 2 s before the rate prompt without blocking the scene.
	/// </summary>
	IEnumerator Start()
	{		
		GameManager.Instance.b_isRateUs = true;
		// Update reacts to count every frame, so a value carried over from earlier would slide the
		// buttons away at once.
		GameManager.Instance.count=0;
		iTween.ScaleTo(GameObject.Find ("upp"), iTween.Hash("x", 1.05f, "y", 1.1f, "time", 1f,"easetype",iTween.EaseType.linear,"LoopType", iTween.LoopType.pingPong));		
		GameObject.Find ("Scene_3").AddComponent<FinalScene>();
		GameObject.Find ("Bg").AddComponent<EatScript>();
		
		// Each button rocks to 10 degrees and back at 60 degrees per second.
		iTween.RotateTo(GameObject.Find("Eat"), iTween.Hash("z",10f,"speed",60f,"easetype",iTween.EaseType.linear,"LoopType", iTween.LoopType.pingPong));
		iTween.RotateTo(GameObject.Find("Replay"), iTween.Hash("z",10f,"speed",60f,"easetype",iTween.EaseType.linear,"LoopType", iTween.LoopType.pingPong));
		iTween.RotateTo(GameObject.Find("Rate"), iTween.Hash("z",10f,"speed",60f,"easetype",iTween.EaseType.linear,"LoopType", iTween.LoopType.pingPong));
		
		iTween.ScaleTo (GameObject.Find ("Tap-To"), iTween.Hash ("x", 1.2f, "y", 1.2f, "easetype",iTween.EaseType.linear,"looptype", iTween.LoopType.pingPong));
		
		
		yield return new WaitForSeconds(2f);
		// FindObjectOfType returns null when no RateUSDailouge exists, which would throw here.
		FindObjectOfType<RateUSDailouge> ().ShowCallOut ();		
		
		print ("Rate_Button :" + GameManager.Instance.b_isRateUs);
	}
	
	void Eat_Button()
	{
		GameObject.Find ("BSound").GetComponent<AudioSource>().Play ();
		
		Application.LoadLevel ("Scene4");
		
		
		
		
		// The "Value" key alternates the two ad calls across taps. It starts at 0, so the first
		// tap calls ShowUnityAd and stores 1, and the next calls ShowChartbost and stores 2. Since
		// 2 is not 1, the third tap goes back to ShowUnityAd.
		if (PlayerPrefs.GetInt ("Value",0) == 1) {
			
			
			AdsHandler.Instance.ShowChartbost ();
			PlayerPrefs.SetInt ("Value",2);			
			
			
		}
		else
		{
			
			
			AdsHandler.Instance.ShowUnityAd ();
			PlayerPrefs.SetInt ("Value",1);			
		}					
		
	}
	
	void Replay_Button()
	{
		GameObject.Find ("BSound").GetComponent<AudioSource>().Play ();
		
		AdsHandler.Instance.ShowChartbost();
		
		Application.LoadLevel("MainMenu");
		Destroy(GameObject.Find ("Cup"));	
		
	}
	/// <summary>
	/// Plays BSound and hands the fixed store URL to Application.OpenURL.
	/// </summary>
	void Rate_Button()
	{
		GameObject.Find ("BSound").GetComponent<AudioSource>().Play ();
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.app");
	}
	
	
	void Update()
	{
		// This check runs every frame, so from count 4 onward the three MoveTo tweens are issued
		// again on each frame.
		if(GameManager.Instance.count>=4)
		{
			iTween.MoveTo (GameObject.Find("Eat"), iTween.Hash("x",-4f,"y",1.587738f,"time",.5f,"easetype",iTween.EaseType.linear));
			iTween.MoveTo (GameObject.Find("Replay"), iTween.Hash("x",-4f,"y",.2968512f,"time",.5f,"easetype",iTween.EaseType.linear));
			iTween.MoveTo (GameObject.Find("Rate"), iTween.Hash("x",-4f,"y",-1.076432f,"time",.5f,"easetype",iTween.EaseType.linear));
		}
		
		
		// This block comes after the move block, so at count 7 both run in the same frame, and 10
		// still keeps the first block active.
		if(GameManager.Instance.count==7)
		{
			GameObject.Find ("APSound").GetComponent<AudioSource>().Play ();
			GameObject.Find ("p2").GetComponent<ParticleSystem>().Play();
			GameObject.Find ("Heart_Particals").GetComponent<ParticleSystem>().Play();
			// Sets the count past 7, so the celebration plays once and not every frame.
			GameManager.Instance.count=10;
		}
		
		
	}
}
