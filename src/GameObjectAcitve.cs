using UnityEngine;

public class GameObjectAcitve : MonoBehaviour {
    public GameObject DisableGameObj;
	void Start () 
    {
	
	}
	
	// Update is called once per frame
	void Update () {
	   // Runs every frame while this object is active, so the target is kept off for as long as it
	   // stays active.
	   if(gameObject.activeInHierarchy)
       {
           DisableGameObj.SetActive(false);
       }
	}
}
