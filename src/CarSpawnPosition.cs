/*
 * Places Car1 at a fixed start position and heading chosen by the level number stored under the
 * PlayerPrefs key "LevelSelected". Start compares that number with each of 1 to 12 in turn and
 * copies the matching pose onto the car's transform. The twelve levels reuse five poses. Any other
 * value, including 0 when the key has never been set, leaves the car where the scene placed it.
 */
using UnityEngine;

public class CarSpawnPosition : MonoBehaviour {

    public GameObject Car1;

    void Awake()
    {
    }

    void Start()
    {
        // Each test reads the pref again, but nothing here writes it between the tests, so at most
        // one block runs.
        if (PlayerPrefs.GetInt("LevelSelected") == 1)
        {

            Vector3 newPosition1 = new Vector3(168.89f, 18.22f, 1114.74f);
            // Only the Y angle is set, which turns the car about the vertical axis and keeps it
            // level because X and Z are zero.
            Vector3 newRotation = new Vector3(0f, -5.91f, 0f);
            Car1.transform.position = newPosition1;
            Car1.transform.eulerAngles = newRotation;

        }

        // Levels 2, 7 and 9 share this pose.
        if (PlayerPrefs.GetInt("LevelSelected") == 2)
        {

            Vector3 newPosition1 = new Vector3(991.1f, 17.4f, 1022.6f);
            Vector3 newRotation = new Vector3(0f, 175.1f, 0f);
            Car1.transform.position = newPosition1;
            Car1.transform.eulerAngles = newRotation;

        }

        // Levels 3, 6, 8, 10 and 12 share this pose.
        if (PlayerPrefs.GetInt("LevelSelected") == 3)
        {

            Vector3 newPosition1 = new Vector3(813.74f, 19f, 737.36f);
            Vector3 newRotation = new Vector3(0f, 10.1f, 0f);
            Car1.transform.position = newPosition1;
            Car1.transform.eulerAngles = newRotation;

        }

        // Levels 4 and 11 share this pose.
        if (PlayerPrefs.GetInt("LevelSelected") == 4)
        {

            Vector3 newPosition1 = new Vector3(801.6f, 17.98f, 636.1f);
            Vector3 newRotation = new Vector3(0f, 173.42f, 0f);
            Car1.transform.position = newPosition1;
            Car1.transform.eulerAngles = newRotation;

        }

        // Level 5, like level 1, has a pose that no other level uses.
        if (PlayerPrefs.GetInt("LevelSelected") == 5)
        {

            Vector3 newPosition1 = new Vector3(495.79f, 17.58f, 325.38f);
            Vector3 newRotation = new Vector3(0f, -71.6f, 0f);
            Car1.transform.position = newPosition1;
            Car1.transform.eulerAngles = newRotation;

        }

        // Same pose as level 3.
        if (PlayerPrefs.GetInt("LevelSelected") == 6)
        {

            Vector3 newPosition1 = new Vector3(813.74f, 19f, 737.36f);
            Vector3 newRotation = new Vector3(0f, 10.1f, 0f);
            Car1.transform.position = newPosition1;
            Car1.transform.eulerAngles = newRotation;

        }

        // Same pose as level 2.
        if (PlayerPrefs.GetInt("LevelSelected") == 7)
        {

            Vector3 newPosition1 = new Vector3(991.1f, 17.4f, 1022.6f);
            Vector3 newRotation = new Vector3(0f, 175.1f, 0f);
            Car1.transform.position = newPosition1;
            Car1.transform.eulerAngles = newRotation;

        }

        // Same pose as level 3.
        if (PlayerPrefs.GetInt("LevelSelected") == 8)
        {

            Vector3 newPosition1 = new Vector3(813.74f, 19f, 737.36f);
            Vector3 newRotation = new Vector3(0f, 10.1f, 0f);
            Car1.transform.position = newPosition1;
            Car1.transform.eulerAngles = newRotation;

        }

        // Same pose as level 2.
        if (PlayerPrefs.GetInt("LevelSelected") == 9)
        {

            Vector3 newPosition1 = new Vector3(991.1f, 17.4f, 1022.6f);
            Vector3 newRotation = new Vector3(0f, 175.1f, 0f);
            Car1.transform.position = newPosition1;
            Car1.transform.eulerAngles = newRotation;

        }

        // Same pose as level 3.
        if (PlayerPrefs.GetInt("LevelSelected") == 10)
        {

            Vector3 newPosition1 = new Vector3(813.74f, 19f, 737.36f);
            Vector3 newRotation = new Vector3(0f, 10.1f, 0f);
            Car1.transform.position = newPosition1;
            Car1.transform.eulerAngles = newRotation;

        }

        // Same pose as level 4.
        if (PlayerPrefs.GetInt("LevelSelected") == 11)
        {

            Vector3 newPosition1 = new Vector3(801.6f, 17.98f, 636.1f);
            Vector3 newRotation = new Vector3(0f, 173.42f, 0f);
            Car1.transform.position = newPosition1;
            Car1.transform.eulerAngles = newRotation;

        }

        // Same pose as level 3.
        if (PlayerPrefs.GetInt("LevelSelected") == 12)
        {

            Vector3 newPosition1 = new Vector3(813.74f, 19f, 737.36f);
            Vector3 newRotation = new Vector3(0f, 10.1f, 0f);
            Car1.transform.position = newPosition1;
            Car1.transform.eulerAngles = newRotation;

        }


    }

}
