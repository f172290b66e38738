/*
 * Repeatedly spawns chosenEffect at this object's position and rotation, destroys it after
 * loopTimeLimit seconds, then starts the cycle again.
 */
using System.Collections;
using UnityEngine;

	// A script to loop a GameObject's particle effect
	public class loopScript : MonoBehaviour {
		public GameObject chosenEffect;
		public float loopTimeLimit = 2;

		void Start () {
			PlayEffect();
		}

		public void PlayEffect() {
			StartCoroutine("EffectLoop");
		}

		IEnumerator EffectLoop() {
			GameObject effectPlayer = (GameObject)Instantiate(chosenEffect, transform.position, transform.rotation);

			yield return new WaitForSeconds (loopTimeLimit);

			Destroy (effectPlayer);

			// Starts a new coroutine for the next cycle, and this one then ends.
			PlayEffect ();
		}
	}
