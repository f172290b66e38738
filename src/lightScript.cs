using UnityEngine;

public class lightScript : MonoBehaviour {

	bool Impact;

	public float Sqr;

	void Start() {

		Impact = true;
		gameObject.GetComponent<Light> ().intensity = 7;


		// Intensity squared with its sign kept. With intensity 7 this gives 49.
		Sqr = GetComponent<Light>().intensity * GetComponent<Light>().intensity *
			(GetComponent<Light>().intensity < 0 ? -1 : 1);
	}

	// Update is called once per frame
	void Update () {

		if (Impact) {

			// Each second removes 49 × 0.36 ≈ 17.6, so the light fades out in about 0.4 seconds
			// (24 frames at 60 fps).
			gameObject.GetComponent<Light>().intensity -= (Time.deltaTime * Sqr * .36f);

			if (gameObject.GetComponent<Light>().intensity <= 0.0f) {

				// Removes the whole GameObject, not only the Light.
				Destroy (gameObject);

			}

		}

	}
}
