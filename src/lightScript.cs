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

			// The step grows with frame rate. At 60 fps each frame removes 60 × 49 × 0.0001 ≈
			// 0.29, so the light fades out in about 24 frames.
			gameObject.GetComponent<Light>().intensity -= ((1 / Time.deltaTime) * Sqr * .0001f);

			if (gameObject.GetComponent<Light>().intensity <= 0.0f) {

				// Removes the whole GameObject, not only the Light.
				Destroy (gameObject);

			}

		}

	}
}
