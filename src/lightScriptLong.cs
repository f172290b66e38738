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
			
			// Uses half the factor of lightScript. At 60 fps each frame removes 60 × 25 × 0.00005
			// = 0.075, so intensity 5 reaches zero in about 67 frames.
			gameObject.GetComponent<Light>().intensity -= ((1 / Time.deltaTime) * Sqr * .00005f);
			
			if (gameObject.GetComponent<Light>().intensity <= 0.0f) {
				
				Destroy (gameObject);
				
			}
			
		}
		
	}
}
