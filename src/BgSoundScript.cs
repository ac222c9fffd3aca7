using UnityEngine;

public class BgSoundScript : MonoBehaviour {

	// Use this for initialization
	void Start () {

        // Going back to MainMenu builds another music object; the one kept from before plays on.
        if (FindObjectsOfType<BgSoundScript>().Length > 1)
        {
            Destroy(gameObject);
            return;
        }
        // Keeps the music object alive across scene loads so playback is not cut off.
        DontDestroyOnLoad(gameObject);

    }
	
	// Update is called once per frame
	void Update () {
	
	}
}
