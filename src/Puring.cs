using System.Collections;
using UnityEngine;

/// <summary>
/// The pour scene. The pan is the only draggable item; dropped over the cup it pours, then the Next
/// button leads on to the closing scene.
/// </summary>
public class Puring : MonoBehaviour
{
	void Start()
	{
		GameObject.Find ("Pan").AddComponent<Drag1>();
	}
	//---------------------- Take the Pan -----------------------------
	public void Take_Pan()
	{
		print ("Take Pan");
		iTween.RotateTo (GameObject.Find ("Pan"), iTween.Hash ("z", 50f ,"easetype",iTween.EaseType.easeOutBack,"time", .2F));
		
		StartCoroutine("pan_parti_Play");
	}
	/// <summary>
	/// Same pattern as SceneOne's pours: pour at 0.5 s, the cup fills at 2.5 s, tilt back at 3.5 s,
	/// the pan leaves at 4.0 s, and the Next button comes in at 5.5 s.
	/// </summary>
	IEnumerator pan_parti_Play()
	{
		yield return new WaitForSeconds (.5f);
		GameObject.Find ("Pan_Particle").GetComponent<ParticleSystem>().Play();
		GameObject.Find ("LiquidSound").GetComponent<AudioSource>().Play ();
		
		yield return new WaitForSeconds (2);
		GameObject.Find ("Pan_Particle").GetComponent<ParticleSystem>().Stop();
		iTween.ScaleTo (GameObject.Find ("Drink_in_Cup"), iTween.Hash ("x", 1f, "y", 1f, "time", .3f,"easetype",iTween.EaseType.linear));
		
		yield return new WaitForSeconds (1);
		GameObject.Find ("LiquidSound").GetComponent<AudioSource>().Stop ();
		iTween.RotateTo (GameObject.Find ("Pan"), iTween.Hash ("z", 0f ,"easetype",iTween.EaseType.easeOutBack,"time", .2F));
		
		yield return new WaitForSeconds (.5f);
		GameObject.Find ("APSound").GetComponent<AudioSource>().Play ();
		GameObject.Find ("p2").GetComponent<ParticleSystem>().Play();
		iTween.MoveTo (GameObject.Find ("Pan"), iTween.Hash ("x", 6f, "y", .5769027f, "speed", 10f));
		
		yield return new WaitForSeconds (1.5f);
		GameObject.Find ("APSound").GetComponent<AudioSource>().Stop ();
		GameObject.Find ("p2").GetComponent<ParticleSystem>().Stop();
		
		iTween.MoveTo (GameObject.Find ("Next_Btn"), iTween.Hash ("x", 4.170652f, "y", -2.178299f, "speed", 2f, "easetype", iTween.EaseType.linear));
		iTween.ScaleTo (GameObject.Find ("Next_Btn"), iTween.Hash ("scale", new Vector3(0.9f,0.9f,1), "time", 0.5f, "easetype", iTween.EaseType.easeOutBack, "looptype",iTween.LoopType.loop ,"delay",0.5f));
	}
	void Next_Button()
	{
		GameObject.Find ("BSound").GetComponent<AudioSource>().Play ();
		AdsHandler.Instance.ShowIntestitial ();
		// Keeps the chosen cup and the music alive across the load into the closing scene.
		DontDestroyOnLoad(GameObject.Find("Cup"));
		DontDestroyOnLoad(GameObject.Find("BgSound"));
		Application.LoadLevel("Scene3");
	}
}
