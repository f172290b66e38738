/*
 * Awake turns every direct child off and back on, which fires their disable and enable callbacks,
 * and Start keeps this object active.
 */
using UnityEngine;

public class EnableMap : MonoBehaviour {
    void Awake()
    {
        foreach (Transform child in transform)
        {
            child.gameObject.SetActive(false); 
        }
        foreach (Transform child in transform)
        {
            child.gameObject.SetActive(true);
        }
    }
	void Start () {
        gameObject.SetActive(true);
	}
}
