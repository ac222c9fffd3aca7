using UnityEngine;
using System.Collections;

public class MainMenu : MonoBehaviour {

    IEnumerator Play_Btn()
    {
        GameObject.Find("Click_S").GetComponent<AudioSource>().Play();
        // The half-second wait lets the click sound play before the first step opens.
        yield return new WaitForSeconds(0.5f);
        Application.LoadLevel("Scene1");
    }
}
