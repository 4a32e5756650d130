/*
 * Runs the first cooking scene as a chain of timed steps. Start sets up sorting orders and tweens
 * and gives Water a Drag component. Each Take_ method then tilts its ingredient and starts a
 * coroutine that pours it, moves it off to the right, and finally gives the next ingredient a
 * looping scale tween and a Drag component. The order is water, milk, cream cup, sugar plate,
 * butter plate, chocolate plate, then spoon, and Take_Spoon enables the stove button. Stove_Off
 * brings in Next_Btn, and Next_Button loads Scene2. Objects are looked up by name with
 * GameObject.Find on each use, so a renamed or inactive object yields null and a
 * NullReferenceException.
 */
using System.Collections;
using UnityEngine;

public class SceneOne : MonoBehaviour
{
	void Start()
	{
		// Pulses upp between its current scale and (1.05, 1.1) over one second each way, back and
		// forth without end.
		iTween.ScaleTo(GameObject.Find ("upp"), iTween.Hash ("x", 1.05f, "y", 1.1f, "time", 1f, "easetype",iTween.EaseType.linear,"LoopType", iTween.LoopType.pingPong));

		GameManager.Instance.b_isAnimPlay = true;
		// Sorting order 10 draws these particle renderers above sprites with a lower order in the
		// same sorting layer.
		GameObject.Find ("Water_Particle").GetComponent<Renderer>().sortingOrder=10;
		GameObject.Find ("Milk_Particle").GetComponent<Renderer>().sortingOrder=10;
		GameObject.Find ("Cream_Particle").GetComponent<Renderer>().sortingOrder=10;
		GameObject.Find ("Sugar_Particle").GetComponent<Renderer>().sortingOrder=10;
		GameObject.Find ("Butter_Particle").GetComponent<Renderer>().sortingOrder=10;
		GameObject.Find ("Chocolate_Particle").GetComponent<Renderer>().sortingOrder=10;
		GameObject.Find ("Heart_Particals").GetComponent<Renderer>().sortingOrder=10;
		
		// The stove's tk2dButton component stays disabled until Take_Spoon turns it back on at the
		// end of the ingredient chain.
		GameObject.Find ("Stove").GetComponent<tk2dButton>().enabled=false;
		
		// Select_Text drops to its place with a bounce ease, while the next tween loops its scale
		// between the current size and 1.2.
		iTween.MoveTo (GameObject.Find ("Select_Text"), iTween.Hash ("x", 2.72409f, "y", 1.590894f,"easetype",iTween.EaseType.easeInBounce));
		iTween.ScaleTo (GameObject.Find ("Select_Text"), iTween.Hash ("x", 1.2f, "y", 1.2f, "easetype",iTween.EaseType.linear,"looptype", iTween.LoopType.pingPong));		
		
		
		
		// With a speed instead of a time, the duration depends on distance: at 5 units per second,
		// a Girl starting 10 units away arrives in about 2 s.
		iTween.MoveTo ( GameObject.Find ("Girl"), iTween.Hash ("x", -0.08332312f, "y", 0.773517f, "speed", 5f, "easetype",iTween.EaseType.linear));
		
		
		
		// The looping pulse marks Water as the current item, and each later step uses the same
		// pattern on the next ingredient.
		iTween.ScaleTo (GameObject.Find ("Water"), iTween.Hash ("x", 1f, "y", 0.9f, "loopType", iTween.LoopType.loop));
		
		// Water gets its Drag component now, while each later ingredient gets one only at the end
		// of the previous coroutine, which fixes the recipe order.
		GameObject.Find ("Water").AddComponent<Drag>();
		
		
		
	}
	//---------------------- Take the water ----------------------------		
	public void Take_Water()
	{	
		// Tilts Water to 75 degrees in 0.1 s and scales it to (1, 1), then hands the timed pour to
		// water_parti_Play.
		print ("Take Water");
		iTween.RotateTo (GameObject.Find ("Water"), iTween.Hash ("z", 75f ,"easetype",iTween.EaseType.easeOutBack,"time", .1F));
		iTween.ScaleTo (GameObject.Find ("Water"), iTween.Hash ("x", 1f, "y", 1f));	
		
		// The coroutine is started by name, so this string must match the method name exactly.
		StartCoroutine("water_parti_Play");
	}	
	/// <summary>
	/// Timeline from the call: the pour starts at 0.5 s, it stops and Water_P grows at 2.5 s, and
	/// the sound stops and smoke starts at 4.5 s. The exit effects follow at 5 s, and at 6.5 s Milk
	/// becomes the next item, so the whole step takes 6.5 s.
	/// </summary>
	IEnumerator water_parti_Play()
	{
		yield return new WaitForSeconds (.5f);
		GameObject.Find ("Water_Particle").GetComponent<ParticleSystem>().Play();	
		GameObject.Find ("LiquidSound").GetComponent<AudioSource>().Play ();
		
		yield return new WaitForSeconds (2);
		GameObject.Find ("Water_Particle").GetComponent<ParticleSystem>().Stop();	
		// Water_P reaches (0.7, 1) in 0.3 s as the pour ends.
		iTween.ScaleTo (GameObject.Find ("Water_P"), iTween.Hash ("x", .7f, "y", 1f, "time", .3f,"easetype",iTween.EaseType.linear));
		
		yield return new WaitForSeconds (2);	
		GameObject.Find ("LiquidSound").GetComponent<AudioSource>().Stop ();
		// Smoke_Particle starts here, and spoon_parti_Play calls Play on it again later.
		GameObject.Find ("Smoke_Particle").GetComponent<ParticleSystem>().Play();
		
		
		
		//---------------------- To the  pot -----------------------
		
		
		iTween.RotateTo (GameObject.Find ("Water"), iTween.Hash ("z", 0f ,"easetype",iTween.EaseType.easeOutBack,"time", .2F));
		
		// Waits out the 0.2 s rotate-back before the exit sound and particles start.
		yield return new WaitForSeconds (.5f);
		GameObject.Find ("APSound").GetComponent<AudioSource>().Play ();
		GameObject.Find ("p2").GetComponent<ParticleSystem>().Play();
		
		// Sends Water to x = 6 at 10 units per second, so a cup 6 units away leaves in about 0.6
		// s, inside the 1.5 s wait below.
		iTween.MoveTo (GameObject.Find ("Water"), iTween.Hash ("x", 6f, "y", -.3056879f,  "speed", 10f));
		
		
		yield return new WaitForSeconds (1.5f);
		GameObject.Find ("APSound").GetComponent<AudioSource>().Stop ();
		GameObject.Find ("p2").GetComponent<ParticleSystem>().Stop();
		

		
		// Milk gets its pulse and Drag component only after Water has moved off.
		iTween.ScaleTo (GameObject.Find ("Milk"), iTween.Hash ("x", 1f, "y", .9f, "loopType", iTween.LoopType.loop));
		GameObject.Find ("Bubble_Particle").GetComponent<ParticleSystem>().Play();		
		
		GameObject.Find ("Milk").AddComponent<Drag>();
	}
	
	//---------------------- Take the Milk -----------------------------
	
	public void Take_Milk()
	{	
		// Applies the same tilt and settle as Take_Water to Milk before milk_parti_Play runs the
		// pour.
		print ("Take Milk");
		iTween.RotateTo (GameObject.Find ("Milk"), iTween.Hash ("z", 75f ,"easetype",iTween.EaseType.easeOutBack,"time", .1F));
		iTween.ScaleTo (GameObject.Find ("Milk"), iTween.Hash ("x", 1f, "y", 1f));
		
		StartCoroutine("milk_parti_Play");
		
	}	
	
	/// <summary>
	/// Follows the water timeline with a shorter flow. Milk pours from 0.5 s to 2 s, the sound
	/// stops at 4 s and Milk tilts back at 4.5 s. It moves off at 5 s, and Cream_Cup is enabled at
	/// 6.5 s.
	/// </summary>
	IEnumerator milk_parti_Play()
	{	
		//---------------------- To the pot -----------------------
		
		
		yield return new WaitForSeconds (.5f);
		GameObject.Find ("Milk_Particle").GetComponent<ParticleSystem>().Play();	
		GameObject.Find ("LiquidSound").GetComponent<AudioSource>().Play ();
		
		yield return new WaitForSeconds (1.5f);
		GameObject.Find ("Milk_Particle").GetComponent<ParticleSystem>().Stop();	
		// Milk_P uses the same (0.7, 1) target as Water_P.
		iTween.ScaleTo (GameObject.Find ("Milk_P"), iTween.Hash ("x", .7f, "y", 1f, "time", .3f,"easetype",iTween.EaseType.linear));
		
		yield return new WaitForSeconds (2);	
		GameObject.Find ("LiquidSound").GetComponent<AudioSource>().Stop ();
		
		
		yield return new WaitForSeconds (.5f);
		iTween.RotateTo (GameObject.Find ("Milk"), iTween.Hash ("z", 0f ,"easetype",iTween.EaseType.easeOutBack,"time", .2F));
		
		yield return new WaitForSeconds (.5f);
		GameObject.Find ("APSound").GetComponent<AudioSource>().Play ();
		GameObject.Find ("p2").GetComponent<ParticleSystem>().Play();
		
		iTween.MoveTo (GameObject.Find ("Milk"), iTween.Hash ("x", 6f, "y", -.4026989f, "speed", 10f));
		
		
		yield return new WaitForSeconds (1.5f);
		GameObject.Find ("APSound").GetComponent<AudioSource>().Stop ();
		GameObject.Find ("p2").GetComponent<ParticleSystem>().Stop();
		
		
	
		

		// Cream_Cup gets the same pulse values as Water and Milk.
		iTween.ScaleTo (GameObject.Find ("Cream_Cup"), iTween.Hash ("x", 1f, "y", .9f, "loopType", iTween.LoopType.loop));	
		GameObject.Find ("Cream_Cup").AddComponent<Drag>();
	}
	
	//---------------------- Take the Cream_Cup -----------------------------	
	public void Take_Cream()
	{	
		// Tilts only to 50 degrees over 0.2 s, less and slower than the two liquids, then starts
		// cream_parti_Play.
		print ("Cream_Cup");
		iTween.RotateTo (GameObject.Find ("Cream_Cup"), iTween.Hash ("z", 50f ,"easetype",iTween.EaseType.easeOutBack,"time", .2F));
		iTween.ScaleTo (GameObject.Find ("Cream_Cup"), iTween.Hash ("x", 1f, "y", 1f));		
		
		
		StartCoroutine("cream_parti_Play");
		
	}	
	
	
	/// <summary>
	/// Cream_in_Cup scales to zero at 2 s and Cream_in_P grows to full size from 2.3 s while the
	/// cup tilts back. The cup moves off at 2.8 s, and Plate_S is enabled at 4.3 s.
	/// </summary>
	IEnumerator cream_parti_Play()
	{						
		//---------------------- To the pot -----------------------
		
		yield return new WaitForSeconds (.5f);
		GameObject.Find ("Cream_Particle").GetComponent<ParticleSystem>().Play();		
		
		yield return new WaitForSeconds (1f);
		GameObject.Find ("Cream_Particle").GetComponent<ParticleSystem>().Stop();	
		
		yield return new WaitForSeconds (.5f);
		// Scaling to (0, 0) hides Cream_in_Cup without deactivating it, so GameObject.Find can
		// still reach it.
		iTween.ScaleTo (GameObject.Find ("Cream_in_Cup"), iTween.Hash ("x", 0f, "y", 0f, "time", .3f,"easetype",iTween.EaseType.linear));
		
		yield return new WaitForSeconds (.3f);
		iTween.ScaleTo (GameObject.Find ("Cream_in_P"), iTween.Hash ("x", 1f, "y", 1f, "time", .3f,"easetype",iTween.EaseType.linear));
		
		
		
		iTween.RotateTo (GameObject.Find ("Cream_Cup"), iTween.Hash ("z", 0f ,"easetype",iTween.EaseType.easeOutBack,"time", .2F));		
		
		yield return new WaitForSeconds (.5f);
		GameObject.Find ("APSound").GetComponent<AudioSource>().Play ();
		GameObject.Find ("p2").GetComponent<ParticleSystem>().Play();
		
		// Resets the cup to (1, 1) just before it moves off.
		iTween.ScaleTo (GameObject.Find ("Cream_Cup"), iTween.Hash ("x", 1f, "y", 1f));
		iTween.MoveTo (GameObject.Find ("Cream_Cup"), iTween.Hash ("x", 6f, "y", -.8132372f, "speed", 10f));
		
		
		yield return new WaitForSeconds (1.5f);
		GameObject.Find ("APSound").GetComponent<AudioSource>().Stop ();
		GameObject.Find ("p2").GetComponent<ParticleSystem>().Stop();
		
		
		
		// Plate_S pulses around 1.5, matching the larger base scale it is given in Take_Sugar.
		iTween.ScaleTo (GameObject.Find ("Plate_S"), iTween.Hash ("x", 1.5f, "y", 1.5f, "loopType", iTween.LoopType.loop));
		GameObject.Find ("Plate_S").AddComponent<Drag>();
	}
	
	//---------------------- Take the Sugar -----------------------------	
	public void Take_Sugar()
	{	
		// Tilts Plate_S to 50 degrees and settles it at (1.5, 1.4) before sugar_parti_Play starts.
		print ("sugar");
		iTween.RotateTo (GameObject.Find ("Plate_S"), iTween.Hash ("z", 50f ,"easetype",iTween.EaseType.easeOutBack,"time", .1F));
		iTween.ScaleTo (GameObject.Find ("Plate_S"), iTween.Hash ("x", 1.5f, "y", 1.4f));
		
		
		StartCoroutine("sugar_parti_Play");
		
	}	
	
	/// <summary>
	/// Timeline: sugar falls from 0.5 s to 1.5 s, and the plate sprite swaps at 2 s. Sugar_P grows
	/// at 2.2 s while the plate tilts back, and the exit sound starts at 2.7 s. The plate moves off
	/// at 3.2 s, and Plate_B is enabled at 4.7 s.
	/// </summary>
	IEnumerator sugar_parti_Play()
	{			
		//---------------------- To the pot -----------------------
		yield return new WaitForSeconds (.5f);
		GameObject.Find ("Sugar_Particle").GetComponent<ParticleSystem>().Play();		
		
		yield return new WaitForSeconds (1f);
		GameObject.Find ("Sugar_Particle").GetComponent<ParticleSystem>().Stop();			
		
		yield return new WaitForSeconds (.5f);
		// The name passed to SetSprite must exist in Plate_S's tk2d sprite collection.
		GameObject.Find ("Plate_S").GetComponent<tk2dSprite>().SetSprite("sugar-plate");	
		
		yield return new WaitForSeconds (.2f);
		iTween.ScaleTo (GameObject.Find ("Sugar_P"), iTween.Hash ("x", .5f, "y", .5f, "time", .3f,"easetype",iTween.EaseType.linear));
		
		
		
		iTween.RotateTo (GameObject.Find ("Plate_S"), iTween.Hash ("z", 0f ,"easetype",iTween.EaseType.easeOutBack,"time", .2F));		
		
		yield return new WaitForSeconds (.5f);
		GameObject.Find ("APSound").GetComponent<AudioSource>().Play ();
		GameObject.Find ("p2").GetComponent<ParticleSystem>().Play();
		
		yield return new WaitForSeconds (.5f);
		iTween.ScaleTo (GameObject.Find ("Plate_S"), iTween.Hash ("x", 1.5f, "y", 1.4f));
		
		iTween.MoveTo (GameObject.Find ("Plate_S"), iTween.Hash ("x", 6f, "y", -2.08526f, "speed", 10f));
		
		
		yield return new WaitForSeconds (1.5f);
		GameObject.Find ("APSound").GetComponent<AudioSource>().Stop ();
		GameObject.Find ("p2").GetComponent<ParticleSystem>().Stop();

		iTween.ScaleTo (GameObject.Find ("Plate_B"), iTween.Hash ("x", .4f, "y", .6f, "loopType", iTween.LoopType.loop));
		GameObject.Find ("Plate_B").AddComponent<Drag>();
	}
	
	
	//---------------------- Take the Butter -----------------------------
	public void Take_Butter()
	{	
		// Applies the same 50 degree tilt to Plate_B, settling it at (0.4, 0.5).
		print ("Butter");
		iTween.RotateTo (GameObject.Find ("Plate_B"), iTween.Hash ("z", 50f ,"easetype",iTween.EaseType.easeOutBack,"time", .1F));
		iTween.ScaleTo (GameObject.Find ("Plate_B"), iTween.Hash ("x", .4f, "y", .5f));
		
		
		StartCoroutine("butter_parti_Play");
		
	}	
	/// <summary>
	/// Butter has no particle pour. At 0.5 s Butter shrinks to zero while Butter_P grows to 0.5,
	/// the plate tilts back at 1.5 s and moves off at 2.5 s, and Plate_C is enabled at 4 s.
	/// </summary>
	IEnumerator butter_parti_Play()
	{			
		//---------------------- To the pot -----------------------
		yield return new WaitForSeconds (.5f);		
		
		
		iTween.ScaleTo (GameObject.Find ("Butter"), iTween.Hash ("x", 0f, "y", 0f, "time", .3f,"easetype",iTween.EaseType.linear));
		iTween.ScaleTo (GameObject.Find ("Butter_P"), iTween.Hash ("x", .5f, "y", .5f, "time", .3f,"easetype",iTween.EaseType.linear));
		
		yield return new WaitForSeconds (1f);		
		
		
		iTween.RotateTo (GameObject.Find ("Plate_B"), iTween.Hash ("z", 0f ,"easetype",iTween.EaseType.easeOutBack,"time", .2F));		
		
		yield return new WaitForSeconds (.5f);
		GameObject.Find ("APSound").GetComponent<AudioSource>().Play ();
		GameObject.Find ("p2").GetComponent<ParticleSystem>().Play();
		
		yield return new WaitForSeconds (.5f);
		iTween.ScaleTo (GameObject.Find ("Plate_B"), iTween.Hash ("x", .4f, "y", .5f));
		
		iTween.MoveTo (GameObject.Find ("Plate_B"), iTween.Hash ("x", 6f, "y", -2.140399f, "speed", 10f));
		
		
		yield return new WaitForSeconds (1.5f);
		GameObject.Find ("APSound").GetComponent<AudioSource>().Stop ();
		GameObject.Find ("p2").GetComponent<ParticleSystem>().Stop();
		
		// Plate_C gets the same pulse values as Plate_B.
		iTween.ScaleTo (GameObject.Find ("Plate_C"), iTween.Hash ("x", .4f, "y", .6f, "loopType", iTween.LoopType.loop));
		GameObject.Find ("Plate_C").AddComponent<Drag>();
		
	}
	//---------------------- Take the Chocolate -----------------------------
	
	public void Take_Chocolate()
	{	
		// Tilts Plate_C like Plate_B and starts the last ingredient coroutine.
		print ("Chocolate");
		iTween.RotateTo (GameObject.Find ("Plate_C"), iTween.Hash ("z", 50f ,"easetype",iTween.EaseType.easeOutBack,"time", .1F));
		iTween.ScaleTo (GameObject.Find ("Plate_C"), iTween.Hash ("x", .4f, "y", .5f));		
		StartCoroutine("chocolate_parti_Play");		
	}	
	/// <summary>
	/// Chocolate goes in at 0.2 s, and the plate leaves at 2.2 s with its sound stopping at 3.7 s.
	/// Stove moves at 4.2 s, and at 4.7 s Spoon slides in and gets Drag while the prompt and
	/// particles switch over.
	/// </summary>
	IEnumerator chocolate_parti_Play()
	{			
		//---------------------- To the pot -----------------------
		yield return new WaitForSeconds (.2f);		
		
		iTween.ScaleTo (GameObject.Find ("Chocolate"), iTween.Hash ("x", 0f, "y", 0f, "time", .3f,"easetype",iTween.EaseType.linear));
		iTween.ScaleTo (GameObject.Find ("Chocolate_P"), iTween.Hash ("x", .5f, "y", .5f, "time", .3f,"easetype",iTween.EaseType.linear));
		
		yield return new WaitForSeconds (1.5f);		
		
		iTween.RotateTo (GameObject.Find ("Plate_C"), iTween.Hash ("z", 0f ,"easetype",iTween.EaseType.easeOutBack,"time", .2F));		
		
		yield return new WaitForSeconds (.5f);
		GameObject.Find ("APSound").GetComponent<AudioSource>().Play ();
		GameObject.Find ("p2").GetComponent<ParticleSystem>().Play();
		
		
		iTween.ScaleTo (GameObject.Find ("Plate_C"), iTween.Hash ("x", .4f, "y", .5f));			
		iTween.MoveTo (GameObject.Find ("Plate_C"), iTween.Hash ("x", 6f, "y", -2.158778f, "speed", 10f));
		
		
		yield return new WaitForSeconds (1.5f);
		GameObject.Find ("APSound").GetComponent<AudioSource>().Stop ();
		GameObject.Find ("p2").GetComponent<ParticleSystem>().Stop();
		
		yield return new WaitForSeconds (.5f);
		// Moves Stove to (0, -1.389) over 1 s, while its button component is still disabled.
		iTween.MoveTo (GameObject.Find ("Stove"), iTween.Hash ("x", 0f, "y", -1.389094f, "time", 1f,"easetype",iTween.EaseType.linear));
		
		yield return new WaitForSeconds (.5f);
		print ("Spoon");
		// Spoon slides to (2.5, -0.5) in 0.5 s, and the next tween pulses it around 0.6.
		iTween.MoveTo (GameObject.Find ("Spoon"), iTween.Hash ("x", 2.5, "y", -.5, "time", .5f,"easetype",iTween.EaseType.linear));
		iTween.ScaleTo (GameObject.Find ("Spoon"), iTween.Hash ("x", .6f, "y", .6f, "loopType", iTween.LoopType.loop));
		
		GameObject.Find ("Spoon").AddComponent<Drag>();
		
		// Swaps Select_Text to the make-text sprite, and it keeps the bounce and pulse from Start.
		GameObject.Find ("Select_Text").GetComponent<tk2dSprite>().SetSprite("make-text");
		// Bubble_Particle, started at the end of the water step, stops here as Chocolate_Particle
		// starts.
		GameObject.Find ("Bubble_Particle").GetComponent<ParticleSystem>().Stop();
		GameObject.Find ("Chocolate_Particle").GetComponent<ParticleSystem>().Play();
	}
	//---------------------- Take the Spoon -----------------------------
	public void Take_Spoon()
	{			
		// Settles Spoon at a fixed 0.8 scale, replacing the 0.6 pulse target.
		iTween.ScaleTo (GameObject.Find ("Spoon"), iTween.Hash ("x", .8f, "y", .8f));
		// Enables turning off the stove once the spoon is used.
		GameObject.Find ("Stove").GetComponent<tk2dButton>().enabled=true;
		
		StartCoroutine("spoon_parti_Play");
	}
	IEnumerator spoon_parti_Play()
	{
		//---------------------- To the pot -----------------------
		yield return new WaitForSeconds (.5f);
		GameObject.Find ("Smoke_Particle").GetComponent<ParticleSystem>().Play();
		
	}
	
	
	/// <summary>
	/// Plays BSound, switches Stove to stove-off and Hand to Empty_Obj, and disables the stove
	/// button component again. It then plays ComSound, brings in Next_Btn and starts the heart
	/// particles.
	/// </summary>
	void Stove_Off()
	{	
		GameObject.Find ("BSound").GetComponent<AudioSource>().Play ();
		GameObject.Find ("Stove").GetComponent<tk2dSprite>().SetSprite("stove-off");
		GameObject.Find ("Hand").GetComponent<tk2dSprite>().SetSprite("Empty_Obj");
		GameObject.Find ("Stove").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find ("ComSound").GetComponent<AudioSource>().Play ();
		
		iTween.MoveTo (GameObject.Find ("Next_Btn"), iTween.Hash ("x", 4.170652f, "y", -2.178299f, "speed", 2f, "easetype", iTween.EaseType.linear));
		// After a 0.5 s delay, Next_Btn repeatedly grows toward 0.9 over 0.5 s with an overshoot
		// ease.
		iTween.ScaleTo (GameObject.Find ("Next_Btn"), iTween.Hash ("scale", new Vector3(0.9f,0.9f,1), "time", 0.5f, "easetype", iTween.EaseType.easeOutBack, "looptype",iTween.LoopType.loop ,"delay",0.5f));
		GameObject.Find ("Heart_Particals").GetComponent<ParticleSystem>().Play();
		
		
	}	
	/// <summary>
	/// Plays BSound, calls AdsHandler for an interstitial, then keeps BgSound alive through the
	/// load of Scene2.
	/// </summary>
	void Next_Button()
	{
		GameObject.Find ("BSound").GetComponent<AudioSource>().Play ();
		AdsHandler.Instance.ShowIntestitial ();
		// This must run before LoadLevel so BgSound survives the scene change, and
		// DontDestroyOnLoad applies only to root objects.
		DontDestroyOnLoad(GameObject.Find("BgSound"));
		Application.LoadLevel("Scene2");
	}
}
