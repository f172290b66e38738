/*
 * When this object's trigger meets a collider tagged PickingPoint or DroppingPoint, it hides a
 * configured set of objects, clears the held state of the driving controls and shows a camera for
 * one second. Awake publishes the inspector references through static fields so that other
 * scripts, such as HowMuchPassengerYouHaveToDrop, can reach them without a reference to this
 * component. The trigger handler reads those statics, so the instance whose Awake ran last
 * supplies the objects.
 */
using UnityEngine;

public class DisablingCanvasAndGuiText : MonoBehaviour {

    public GameObject[] GameObjectsWhichYouWantToDisable;
    public static GameObject[] GameObjectsWhichYouWantToDisable_Ref;
    public GameObject CameraWhichYouWantToEnable;
    public static GameObject CameraWhichYouWantToEnable_Ref;
    public GameObject RadiusTime;
    public static GameObject RadiusTime_Ref;
    public static DisablingCanvasAndGuiText DCAG;

    void Awake()
    {
        // The static copies are assigned in Awake so that they are set before any Start or trigger
        // callback reads them.
        DCAG=this;
        GameObjectsWhichYouWantToDisable_Ref = GameObjectsWhichYouWantToDisable;
        CameraWhichYouWantToEnable_Ref = CameraWhichYouWantToEnable;
        RadiusTime_Ref = RadiusTime;
    }
    void OnTriggerEnter(Collider col)
    {
        if ((col.gameObject.tag == "PickingPoint")||(col.gameObject.tag=="DroppingPoint"))
        { 
            for (int i = 0; i < GameObjectsWhichYouWantToDisable_Ref.Length; i++)
            {
                
                    if (GameObjectsWhichYouWantToDisable_Ref[i].gameObject.name == "RCCCanvas")
                    {
                        print("INSIDE CANVAS");
                        // The canvas must have at least five children, each with an
                        // RCCUIController. Each one gets pressing cleared and input set to 0, so
                        // no control stays held after its button is hidden.
                        GameObjectsWhichYouWantToDisable_Ref[i].transform.GetChild(0).GetComponent<RCCUIController>().pressing = false;
                        GameObjectsWhichYouWantToDisable_Ref[i].transform.GetChild(1).GetComponent<RCCUIController>().pressing = false;
                        GameObjectsWhichYouWantToDisable_Ref[i].transform.GetChild(2).GetComponent<RCCUIController>().pressing = false;
                        GameObjectsWhichYouWantToDisable_Ref[i].transform.GetChild(3).GetComponent<RCCUIController>().pressing = false;
                        GameObjectsWhichYouWantToDisable_Ref[i].transform.GetChild(4).GetComponent<RCCUIController>().pressing = false;
                        GameObjectsWhichYouWantToDisable_Ref[i].transform.GetChild(0).GetComponent<RCCUIController>().input = 0;
                        GameObjectsWhichYouWantToDisable_Ref[i].transform.GetChild(1).GetComponent<RCCUIController>().input = 0;
                        GameObjectsWhichYouWantToDisable_Ref[i].transform.GetChild(2).GetComponent<RCCUIController>().input = 0;
                        GameObjectsWhichYouWantToDisable_Ref[i].transform.GetChild(3).GetComponent<RCCUIController>().input = 0;
                        GameObjectsWhichYouWantToDisable_Ref[i].transform.GetChild(4).GetComponent<RCCUIController>().input = 0;
                    }
                
                GameObjectsWhichYouWantToDisable_Ref[i].SetActive(false);
            }
            CameraWhichYouWantToEnable_Ref.gameObject.SetActive(true);
            // Invoke finds the method by its string name, so the string must match the method name
            // exactly. The camera is turned off again one second later.
            Invoke("DisableFrontCamera", 1f);
           
        }
          
    }
    void DisableFrontCamera()
    {
        CameraWhichYouWantToEnable_Ref.gameObject.SetActive(false);
    }
}
