using UnityEngine;

public class Pakistani_truck_add : MonoBehaviour {

	void Start () {
	
	}
	
	void Update () {
        // Held-press check, so the link can open on several frames during one press.
        if (Input.GetMouseButton(0) && gameObject.GetComponent<GUITexture>().HitTest(Input.mousePosition))
        {
            print("WTF");
            Application.OpenURL("https://play.google.com/store/apps/details?id=com.examplestudio.real.pk.truck.drive&hl=en");
        }
	}
}
