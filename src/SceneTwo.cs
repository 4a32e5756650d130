/*
 * Runs the cup and topping choice screen. Start shows the cup panel and hides the topping panel.
 * Choosing a cup or topping stores the index in the GameManager singleton, shows the matching
 * sprite and brings in the Next button, while Nxt records which step was last completed.
 * Next_Button then either swaps to the topping panel or loads the next scene. The pause, resume,
 * home, back and restart handlers show or hide the pause menu or load other scenes after a
 * one-second wait.
 */
using UnityEngine;
using System.Collections;

public class SceneTwo : MonoBehaviour {

    public GameObject[] Panal;
    public GameObject MainCanvas;
    /// <summary>
    /// 0 before any choice, 1 after a cup, 2 after a topping; Next_Button branches on it.
    /// </summary>
    int Nxt;

    void Start()
    {
        iTween.ScaleTo(GameObject.Find("upp"), iTween.Hash("x",1.05f,"y",1.1f, "time",1f,"easetype", iTween.EaseType.linear,"LoopType", iTween.LoopType.pingPong));
       
        // Panal must hold at least two entries: index 0 is the cup panel, index 1 the topping
        // panel.
        Panal[0].SetActive(true);
        Panal[1].SetActive(false);

        GameObject.Find("IconSound").GetComponent<AudioSource>().Play();
        iTween.MoveTo(GameObject.Find("GameObject1"), iTween.Hash("x", 0f, "y", 60.579f, "time", 1f, "isLocal", true, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(GameObject.Find("GameObject1"), iTween.Hash("x", 0f, "y", 63f, "time", 1f, "isLocal", true, "easetype", iTween.EaseType.linear));

    }

    public void Select_Cup(int value)
    {
        GameManager.Instance.cup_select = value;
        // The sprite name is built from the index, so value 3 selects "cup3".
        GameObject.Find("Cup").GetComponent<tk2dSprite>().SetSprite("cup" + value);
        print("cup" + value);

        GameObject.Find("APSound").GetComponent<AudioSource>().Play();
        GameObject.Find("p2").GetComponent<ParticleSystem>().Play();

        iTween.MoveTo(GameObject.Find("Next_Btn"), iTween.Hash("x", 4.2f, "y", -1.32f, "speed", 5f, "easetype", iTween.EaseType.linear));
        // The Next button slides in, then pulses in a loop after a half-second delay.
        iTween.ScaleTo(GameObject.Find("Next_Btn"), iTween.Hash("scale", new Vector3(0.9f, 0.9f, 1f), "time", 0.5f, "easetype", iTween.EaseType.easeOutBack, "looptype", iTween.LoopType.loop, "delay", 0.5f));


        // Marks the cup step done so the next Next press opens the topping panel.
        Nxt = 1;
    }

    public void Select_Topping(int value)
    {
        GameManager.Instance.top_select = value;
        GameObject.Find("Topping").GetComponent<tk2dSprite>().SetSprite("top" + value);
        print("top" + value);

        GameObject.Find("YupSound").GetComponent<AudioSource>().Play();
        GameObject.Find("p2").GetComponent<ParticleSystem>().Play();

        iTween.MoveTo(GameObject.Find("Next_Btn"), iTween.Hash("x", 4.2f, "y", -1.32f, "speed", 5f, "easetype", iTween.EaseType.linear));
        iTween.ScaleTo(GameObject.Find("Next_Btn"), iTween.Hash("scale", new Vector3(0.9f, 0.9f, 1f), "time", 0.5f, "easetype", iTween.EaseType.easeOutBack, "looptype", iTween.LoopType.loop, "delay", 0.5f));

        Nxt = 2;
    }

    void Next_Button()
    {
        GameObject.Find("BSound").GetComponent<AudioSource>().Play();
        
        // With Nxt still 0, neither branch runs and the press only plays the click sound and marks
        // the objects below to persist.
        if(Nxt == 1)
        {
            GameObject.Find("p2").GetComponent<ParticleSystem>().Stop();
            GameObject.Find("Next_Btn").transform.position = new Vector2(7.463019f, -1.872937f);
            iTween.MoveTo(GameObject.Find("Topping_Text"), iTween.Hash("x", -0.5f, "y", 1.5f, "time", 0.5f, "easetype", iTween.EaseType.linear));
            iTween.ScaleTo(GameObject.Find("Topping_Text"), iTween.Hash("x", 1.2f, "y", 1.2f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));

            // The topping panel is shown and the cup panel hidden; Nxt stays 1 until a topping is
            // chosen.
            Panal[1].SetActive(true);
            Panal[0].SetActive(false);

            GameObject.Find("IconSound").GetComponent<AudioSource>().Play();
            iTween.MoveTo(GameObject.Find("GameObject2"), iTween.Hash("x", 0f, "y", 60.579f, "time", 1f, "isLocal", true, "easetype", iTween.EaseType.linear));
            iTween.MoveTo(GameObject.Find("GameObject2"), iTween.Hash("x", 0f, "y", -7f, "time", 1f, "isLocal", true, "easetype", iTween.EaseType.linear));

            AdsHandler.Instance.ShowChartbost();
        }

        // Runs only after Select_Topping has set Nxt to 2.
        if(Nxt == 2)
        {
            print("call scene3");
            Application.LoadLevel("Scene4");
        }

        // Keeps the cup, with its chosen sprite, and the background music alive across the coming
        // scene load.
        DontDestroyOnLoad(GameObject.Find("Cup"));
        DontDestroyOnLoad(GameObject.Find("BgSound"));
    }

    void Paused_Fun()
    {
        Debug.Log("Paused Fun Activate");
        AdsHandler.Instance.ShowUnityAd();
        iTween.ScaleTo(GameObject.Find("P_Bg"), iTween.Hash("scale", new Vector3(1, 1, 1), "time", .5f, "easeType", iTween.EaseType.easeOutBack, "delay", 0.5f));
        // The pause button is disabled and the close button enabled while the menu is open;
        // Resume_Fun reverses both and shows the main canvas again.
        GameObject.Find("Paused_Menu").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("P_Resume_X").GetComponent<tk2dButton>().enabled = true;
        this.MainCanvas.SetActive(false);
    }
    void Resume_Fun()
    {
        Debug.Log("Resume Fun Activate");
        iTween.ScaleTo(GameObject.Find("P_Bg"), iTween.Hash("scale", new Vector3(0, 0, 0), "time", .5f, "easeType", iTween.EaseType.easeInBack, "delay", 0.5f));
        GameObject.Find("Paused_Menu").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("P_Resume_X").GetComponent<tk2dButton>().enabled = false;
        this.MainCanvas.SetActive(true);
    }
    IEnumerator Home_Fun()
    {
        Debug.Log("Go to the Home Screen (MainMenu)");
        AdsHandler.Instance.ShowUnityAd();
        // The one-second wait happens before the scene change.
        yield return new WaitForSeconds(1);
        Application.LoadLevel("MainMenu");
        // The cup was marked to survive loads, so it is destroyed here to keep it out of the menu
        // scene.
        Destroy(GameObject.Find("Cup"));
    }
    IEnumerator Back_Fun()
    {
        Debug.Log("Go to the Previous Page ");
        Destroy(GameObject.Find("Cup"));
        AdsHandler.Instance.ShowChartbost();
        yield return new WaitForSeconds(1);
        // Goes to the scene one build index lower than the current one.
        Application.LoadLevel(Application.loadedLevel-1);
        Destroy(GameObject.Find("Cup"));
    }
    IEnumerator Restart_Fun()
    {
        AdsHandler.Instance.ShowChartbost();
        Debug.Log("Reload the Current Scene ");
        yield return new WaitForSeconds(1);
        // Reloads the current scene by its build index.
        Application.LoadLevel(Application.loadedLevel);
		Destroy(GameObject.Find("Cup"));
    }
}
