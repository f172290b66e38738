// The start: plays the engine's part for one level scene. It builds the objects that a level holds,
// holds the gas and runs frames until the fuel runs out and the game-over panel shows.
// Usage: dotnet run --project example -- [level, 1 by default]
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Main resets the host, then builds the objects and links their scripts through fields before any
/// frame, so the Awake and Start that the first Host.Frame sends already see those links. It then
/// sets the gas flag and steps frames, printing the fill each game minute, until the object named
/// GameOver is active, and ends by reading the ad counters and which objects show.
/// </summary>
static class Program
{
    static void Main(string[] args)
    {
        int level = args.Length > 0 ? int.Parse(args[0]) : 1;
        // Reset empties the scene and deletes all PlayerPrefs, so it must come before creating
        // objects and storing the level.
        Host.Reset("Level");
        // As the level selection stores it.
        PlayerPrefs.SetInt("LevelSelected", level);

        var cars = new GameObject[3];
        for (int i = 0; i < 3; i++)
        {
            cars[i] = new GameObject("Car" + (i + 1));
            cars[i].AddComponent<RCCCarControllerV2>();
        }
        var levelObject = new GameObject("LevelManager");
        levelObject.AddComponent<CarSpawnPosition>().Car1 = cars[0];
        var unlock = levelObject.AddComponent<Car_Unlock>();
        unlock.Car1 = cars[0];
        unlock.Car2 = cars[1];
        unlock.Car3 = cars[2];

        var complete = new GameObject("LevelComplete");
        // Inactive objects are skipped by GameObject.Find and by the host's messages until they
        // are activated.
        complete.SetActive(false);
        var gameOver = new GameObject("GameOver");
        gameOver.SetActive(false);
        var gameOverText = new GameObject("TextForGameOver");
        gameOverText.transform.parent = gameOver.transform;
        // As a child of GameOver it counts as shown only when both it and its parent are active.
        gameOverText.SetActive(false);
        var levelPanel = new GameObject("Level");
        new GameObject("Map");

        var fuelBar = new GameObject("FillImage");
        var fuel = fuelBar.AddComponent<FuelBarScript>();
        fuel.FuelBar = fuelBar.AddComponent<Image>();
        fuel.Chingchi = cars[0];
        var fade = fuelBar.AddComponent<FadeScript>();
        // A disabled script still gets Awake but no Start or Update until it is enabled.
        fade.enabled = false;
        fade.Complete = complete;
        fade.GameOver = gameOver;
        fade.Level = levelPanel;
        fade.TextForGameOver = gameOverText;

        var pauseMenu = new GameObject("PauseMenu");
        var pause = new GameObject("PauseButton");
        pause.AddComponent<GUITexture>();
        var pauseButton = pause.AddComponent<MenuButtons>();
        pauseButton.PauseUnpauseButton = true;
        pauseButton.PauseMenu = pauseMenu;
        pauseButton.GameObject_Pause_Resume = new GameObject[0];
        var sounds = new GameObject("SoundEffectsHelper");
        sounds.AddComponent<AudioSource>();
        sounds.AddComponent<SoundEffectsHelper>();
        new GameObject("Radio").AddComponent<Radio>();

        Host.Frame();
        Console.WriteLine("Level " + level + ": Car1 starts at " + cars[0].transform.position + ", heading " + cars[0].transform.eulerAngles.y.ToString("F1"));
        RCCUIController.GasOrReversing = true;
        // At the default 1/60 s frame this is 60 / (1/60) = 3600 frames.
        int frames = 0, framesPerMinute = (int)Math.Round(60 / Host.FrameLength);
        // The loop has no frame limit and ends only when GameOver becomes active.
        while (!gameOver.activeSelf)
        {
            Host.Frame();
            // Because frames is incremented first, the first report comes after frame 3600, which
            // is minute 1.
            if (++frames % framesPerMinute == 0)
            {
                Console.WriteLine("After " + frames / framesPerMinute + " min: fuel " + (fuel.FuelBar.fillAmount * 100).ToString("F1") + "%");
            }
        }
        Console.WriteLine("Game over after " + (frames * Host.FrameLength).ToString("F1") + " s of game time: the fuel ran out. Ads shown: "
            + Heyzap.HZVideoAd.Shown + " video, " + Heyzap.HZInterstitialAd.Shown + " interstitial. Game-over text shown: " + gameOverText.activeInHierarchy
            + "; radio shown: " + Radio.Instance.gameObject.activeSelf);
    }
}
