/*
 * Toggles steering-wheel control on the three cars' RCCCarControllerV2 from a clickable
 * GUITexture. It swaps between the button's starting texture and ClickTexture to show the state.
 * Until the first click, Update switches the control off every frame. The static ResumeButton
 * flag, reset in Awake, ends that override once any click lands.
 */
using UnityEngine;

public class ChangeControl : MonoBehaviour {
    public GameObject Car1;
    public GameObject Car2;
    public GameObject Car3;

    private Texture DefaultTexture;
    public Texture ClickTexture;
    public static bool ResumeButton = false;

    void Awake()
    {
        ResumeButton = false;
    }

    void Start()
    {
        // The texture present at Start is remembered so later clicks can tell which state is
        // showing.
        DefaultTexture = gameObject.GetComponent<GUITexture>().texture;
    }

    void Update()
    {
        
        if (gameObject.activeInHierarchy && ResumeButton == false)
        {
            Car1.GetComponent<RCCCarControllerV2>().steeringWheelControl = false;
            Car2.GetComponent<RCCCarControllerV2>().steeringWheelControl = false;
            Car3.GetComponent<RCCCarControllerV2>().steeringWheelControl = false;
        }
        // Clicks act on mouse release, and only inside this GUITexture.
        if(Input.GetMouseButtonUp(0))
        {
            if (GetComponent<GUITexture>().HitTest(Input.mousePosition))
            {
                if (gameObject.GetComponent<GUITexture>().texture == DefaultTexture)
                {
                    Car1.GetComponent<RCCCarControllerV2>().steeringWheelControl = true;
                    Car2.GetComponent<RCCCarControllerV2>().steeringWheelControl = true;
                    Car3.GetComponent<RCCCarControllerV2>().steeringWheelControl = true;
                    gameObject.GetComponent<GUITexture>().texture = ClickTexture;
                    ResumeButton = true;
                }
                else
                {
                    Car1.GetComponent<RCCCarControllerV2>().steeringWheelControl = false;
                    Car2.GetComponent<RCCCarControllerV2>().steeringWheelControl = false;
                    Car3.GetComponent<RCCCarControllerV2>().steeringWheelControl = false;
                    gameObject.GetComponent<GUITexture>().texture = DefaultTexture;
                    // Set true in both branches, so after the first click the per-frame reset in
                    // Update stops for good.
                    ResumeButton = true;
                }
            }
        }
    }
}
