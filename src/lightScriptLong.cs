using UnityEngine;

public class lightScriptLong : MonoBehaviour {

	bool Impact;
	
	public float Sqr;
	
	void Start() {
		
		Impact = true;
		gameObject.GetComponent<Light> ().intensity = 5;
		
		
		// With intensity 5 this gives 25.
		Sqr = GetComponent<Light>().intensity * GetComponent<Light>().intensity *
			(GetComponent<Light>().intensity < 0 ? -1 : 1);
	}
	
	// Update is called once per frame
	void Update () {
		
		if (Impact) {
			
			// Uses half the factor of lightScript. Each second removes 25 × 0.18 = 4.5, so intensity
			// 5 reaches zero in about 1.1 seconds (67 frames at 60 fps).
			gameObject.GetComponent<Light>().intensity -= (Time.deltaTime * Sqr * .18f);
			
			if (gameObject.GetComponent<Light>().intensity <= 0.0f) {
				
				Destroy (gameObject);
				
			}
			
		}
		
	}
}
