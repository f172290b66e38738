/*
 * When the Z key is pressed, casts a ray up to 200 units forward from each object in RayCastObj,
 * and prints "NO" for each ray that hits nothing.
 */
using UnityEngine;

public class Horn : MonoBehaviour {

    public GameObject[] RayCastObj;
	
	// Update is called once per frame
	void Update () {
        if (Input.GetKeyDown("z"))
        {
            for (int i = 0; i < RayCastObj.Length; i++)
            {
                RaycastHit hit;
                if (Physics.Raycast(RayCastObj[i].transform.position, RayCastObj[i].transform.forward, out hit, 200))
                {
                    if (hit.transform.gameObject.GetComponent<PathFollow>() != null)
                    {
                     
                    }
                }
                else
                {
                    print("NO");
                }
            }
        }
	}
}
