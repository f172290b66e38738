/*
 * When MenuButtons signals a next-level press, this hides the main canvas, shows level selection
 * and clears the shared flag, acting only once per instance.
 */
using UnityEngine;

public class NextButtonIsPressed : MonoBehaviour {
    public GameObject MainCanvas, LevelSelection;
    private bool Once=true;

	void Start () {
	
	}
	
	void Update () {
        if(Once && MenuButtons.NextButtonIsPressed)
        {
            MainCanvas.SetActive(false);
            LevelSelection.SetActive(true);
            Once = false;
            MenuButtons.NextButtonIsPressed = false;
        }
	
	}
}
