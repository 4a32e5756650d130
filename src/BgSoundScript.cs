/*
 * Keeps its game object alive across scene loads; Update does nothing.
 */
using UnityEngine;

public class BgSoundScript : MonoBehaviour {

	void Start () {
        DontDestroyOnLoad(this.gameObject);
	}
	
	void Update () {
	
	}
}
