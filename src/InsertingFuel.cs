/*
 * Runs the refueling sequence. While FuelBarScript.FillFuel is set, it plays the handle animation
 * and tops up the fuel bar, then restores the hidden objects and lets the car drive again.
 */
using UnityEngine;
using UnityEngine.UI;

public class InsertingFuel : MonoBehaviour {
    public GameObject[] ForDisablingAndEnabling;
    public static bool RunCar = false;
    public GameObject FuelBarObj;
    void Update()
    {
        if (FuelBarScript.FillFuel)
        {
            GetComponent<Animator>().Play("PressHandle");
            // This schedules another StartInsertingFuel on every frame the flag stays set, so
            // after the first second roughly one call runs per frame.
            Invoke("StartInsertingFuel", 1f);
        }
    }

    void DisableFun()
    {
        RCCCarControllerV2.CarStop = false;
        Enabling();
        PointsCollection.Brake = false;       
        RunCar = true;
        transform.parent.gameObject.SetActive(false);
     
      
    }
    void FillFuel()
    {
        print("YAHOO");
        FuelBarScript.FillFuel = true;
    }
    void Enabling()
    {
        for (int i = 0; i < ForDisablingAndEnabling.Length;i++ )
        {
            ForDisablingAndEnabling[i].gameObject.SetActive(true);
        }
    }
    void Disabling()
    {
        for (int i = 0; i < ForDisablingAndEnabling.Length; i++)
        {
            ForDisablingAndEnabling[i].gameObject.SetActive(false);
        }
    }
    void StartInsertingFuel()
    {
        Disabling();
        // Each call adds 0.1 × deltaTime. At 60 fps that is about 0.0017, so refilling from half
        // full takes about 300 calls.
        FuelBarObj.GetComponent<FuelBarScript>().FuelBar.fillAmount += .1f * Time.deltaTime;
        if (FuelBarObj.GetComponent<FuelBarScript>().FuelBar.fillAmount >= 1)
        {
            // Clearing the flag first stops new refill calls from being queued; those already
            // queued are cancelled.
            FuelBarScript.FillFuel = false;
            CancelInvoke("StartInsertingFuel");
            GetComponent<Animator>().Play("FuelhandleExit");
            Invoke("DisableFun", 1f);
        }
    }


}
