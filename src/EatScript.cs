using UnityEngine;

/// <summary>
/// SceneSeven adds this to Bg when the player taps to eat. Each press on Bg takes a bite: a new
/// object under Mask at the pointer, counted in EatCount.
/// </summary>
public class EatScript : MonoBehaviour {

    void OnMouseDown()
    {
        GameObject bite = new GameObject("Bite");
        bite.transform.position = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        bite.transform.parent = GameObject.Find("Mask").transform;
        GameManager.Instance.EatCount = GameManager.Instance.EatCount + 1;
    }
}
