/*
 * Drains a fuel bar while the car is accelerating or reversing, and starts the game-over fade when
 * the bar runs dry. The drain time depends on the selected level stored in PlayerPrefs. The static
 * FillFuel flag is the signal InsertingFuel watches to refill the bar.
 */
using UnityEngine;
using UnityEngine.UI;

public class FuelBarScript : MonoBehaviour {
public Image FuelBar;
public float time;
public GameObject Chingchi;
    public static bool FillFuel = false;
	// Use this for initialization
	void Start ()
    {
        FuelBar.fillAmount = 1f;
      // time is the number of seconds of driving that a full bar lasts. A LevelSelected outside 1
      // to 15 leaves the inspector value. That includes the 0 that GetInt returns when the key is
      // absent.
      if(PlayerPrefs.GetInt("LevelSelected") == 1)
        {
            time = 350f;
        }
      else
      if (PlayerPrefs.GetInt("LevelSelected") == 2)
        {
            time = 700;
        }
      else
      if (PlayerPrefs.GetInt("LevelSelected") == 3)
        {
            time = 490;
        }
      else
      if (PlayerPrefs.GetInt("LevelSelected") == 4)
        {
            time = 470;
        }
      else
      if (PlayerPrefs.GetInt("LevelSelected") == 5)
        {
            time = 500;
        }
      else
      if (PlayerPrefs.GetInt("LevelSelected") == 6)
        {
            time = 810;
        }
      else
      if (PlayerPrefs.GetInt("LevelSelected") == 7)
        {
            time = 720;
        }
      else
      if (PlayerPrefs.GetInt("LevelSelected") == 8)
        {
            time = 840;
        }
      else
      if (PlayerPrefs.GetInt("LevelSelected") == 9)
        {
            time = 960;
        }
      else
      if (PlayerPrefs.GetInt("LevelSelected") == 10)
        {
            time = 800;
        }
      else
      if (PlayerPrefs.GetInt("LevelSelected") == 11)
        {
            time = 790;
        }
      else
      if (PlayerPrefs.GetInt("LevelSelected") == 12)
        {
            time = 820;
        }

      else if (PlayerPrefs.GetInt("LevelSelected") == 13)
      {
          time = 260;
      }

      else if (PlayerPrefs.GetInt("LevelSelected") == 14)
      {
          time = 280;
      }
      else if (PlayerPrefs.GetInt("LevelSelected") == 15)
      {
          time = 300;
      }
    
	
	}
	
	// Update is called once per frame
	void Update () {
    
      if(FuelBar.fillAmount<=0)
      {
          GetComponent<FadeScript>().enabled =true;
      }
        if (RCCUIController.GasOrReversing)
        {
            
            // Subtracts 1/time per second of gas or reverse. For example, level 1 (time 350)
            // empties a full bar after 350 such seconds.
            FuelBar.fillAmount -= 1f / time * Time.deltaTime;
        }
	}
}
