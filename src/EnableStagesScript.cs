using UnityEngine;

public class EnableStagesScript : MonoBehaviour {

    public GameObject EnableScript;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
        // Sets the flag every frame, so the target stays enabled even if something else turns it
        // off.
        EnableScript.GetComponent<StagesEnables1>().enabled = true;
	}
}
