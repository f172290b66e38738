using UnityEngine;

public class Pakistani_truck_add : MonoBehaviour {

	void Start () {
	
	}
	
	void Update () {
        // Pressed-down edge only, so one press opens the link once.
        if (Input.GetMouseButtonDown(0) && gameObject.GetComponent<GUITexture>().HitTest(Input.mousePosition))
        {
            print("WTF");
            Application.OpenURL("https://play.google.com/store/apps/details?id=com.examplestudio.real.pk.truck.drive&hl=en");
        }
	}
}
