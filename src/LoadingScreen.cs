using UnityEngine;

public class LoadingScreen : MonoBehaviour {

	// Opens the step whose build index the last Next button left in LevelValue.
	void Start () {
        Application.LoadLevel(GameManager.Instance.LevelValue);
	}
}
