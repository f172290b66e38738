/*
 * When the player enters this trigger, shows the shared RadiusTime object and disables its own
 * BoxCollider so the trigger fires only once. RadiusTime_Ref is set in DisablingCanvasAndGuiText's
 * Awake.
 */
using UnityEngine;

public class HowMuchPassengerYouHaveToDrop : MonoBehaviour {
    public int NumberOfPassenter;
    public static int NumberOfVisited;
    void Awake()
    {
        NumberOfVisited = 0;
    }
	// Use this for initialization
	void Start () {
	
	}
    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Player")
        {
           
            DisablingCanvasAndGuiText.RadiusTime_Ref.gameObject.SetActive(true);
            GetComponent<BoxCollider>().enabled = false;
        }
    }
}
