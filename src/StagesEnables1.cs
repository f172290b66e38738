using UnityEngine;

/// <summary>
/// The level selection. Stage button i is level i + 1; it can be chosen while that level is at most
/// one past the last level won ("WhichLevel1"), and the others are switched off.
/// </summary>
public class StagesEnables1 : MonoBehaviour {

    public GameObject[] Stages;
    public string LevelSceneName;

    void Update()
    {
        for (int i = 0; i < Stages.Length; i++)
        {
            Stages[i].SetActive(i + 1 <= PlayerPrefs.GetInt("WhichLevel1") + 1);
            if (Stages[i].activeSelf && Input.GetMouseButtonDown(0) && Stages[i].GetComponent<GUITexture>().HitTest(Input.mousePosition))
            {
                // Read by CarSpawnPosition, FuelBarScript and MenuButtons in the level scene.
                PlayerPrefs.SetInt("LevelSelected", i + 1);
                PlayerPrefs.SetString("RestartLevelName", LevelSceneName);
                Application.LoadLevel(LevelSceneName);
            }
        }
    }
}
