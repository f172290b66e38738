/*
 * Exercises the in-level scripts over whole frames and seconds of Host time. It covers the car's
 * start pose per level, the fuel bar and the fade to game over with its ads, and the pump refill.
 * It also covers pick-up points, passengers, traffic that drives a path while seen, the horn's
 * rays, and the pause and steering-wheel buttons. Helpers build shared scenes: FuelBar makes the
 * panels that FadeScript switches, TrafficCar a car with a two-point path and a nested renderer,
 * and PauseScene a pause and resume pair. Static flags on the game classes carry state between
 * scripts, and facts set or read them directly.
 */
using System.Linq;
using Heyzap;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

/// <summary>A level: the start, fuel, game over, pump, passengers, traffic and the pause menu.</summary>
public class LevelTests
{
    /// <summary>
    /// Set by FuelBar so facts can check which panels the fade leaves on or off.
    /// </summary>
    GameObject complete, gameOver, gameOverText, levelPanel, map, radio;

    public LevelTests()
    {
        Scene.New();
    }

    [Fact]
    public void LevelsOneToTwelveStartCarOneUprightAtTheirPose()
    {
        // The five start poses, each a position plus a heading in degrees about the vertical axis.
        var a = (new Vector3(168.89f, 18.22f, 1114.74f), -5.91f);
        var b = (new Vector3(991.1f, 17.4f, 1022.6f), 175.1f);
        var c = (new Vector3(813.74f, 19f, 737.36f), 10.1f);
        var d = (new Vector3(801.6f, 17.98f, 636.1f), 173.42f);
        var e = (new Vector3(495.79f, 17.58f, 325.38f), -71.6f);
        // The pose for each of levels 1 to 12 in order, so level 6 starts at c and level 11 at d.
        // Level 13 has no entry.
        var starts = new[] { a, b, c, d, e, c, b, c, b, c, d, c };
        var up = new Vector3(0, 1, 0);
        for (int level = 1; level <= 13; level++)
        {
            Scene.New();
            PlayerPrefs.SetInt("LevelSelected", level);
            var car = new GameObject("Car1");
            // A tilted pose, so any pitch or roll left over would fail the upright check.
            var placed = (new Vector3(1, 2, 3), Quaternion.Euler(new Vector3(10, 20, 30)));
            car.transform.position = placed.Item1;
            car.transform.rotation = placed.Item2;
            new GameObject("Spawn").AddComponent<CarSpawnPosition>().Car1 = car;
            Host.Frame();
            // Level 13 must keep the placed position and, below, its exact rotation; the heading 0
            // is not used.
            var (position, heading) = level <= 12 ? starts[level - 1] : (placed.Item1, 0);
            Assert.True(car.transform.position == position, "level " + level);
            if (level <= 12)
            {
                // Up mapping to up rules out pitch and roll. Forward must then equal +Z turned by
                // the heading about Y alone.
                Assert.True(car.transform.rotation * up == up, "upright at level " + level);
                Assert.True(car.transform.forward == Quaternion.Euler(new Vector3(0, heading, 0)) * new Vector3(0, 0, 1), "heading at level " + level);
            }
            else
            {
                Assert.Equal(placed.Item2, car.transform.rotation);
            }
        }
    }

    /// <summary>
    /// Starts a fresh scene for the level and builds the panels FadeScript switches, with GameOver
    /// and its text hidden and the fade disabled. It then runs one frame so the scripts start. The
    /// tag lets a fact put the bar on a Terrain-tagged object, which changes which panels stay on.
    /// </summary>
    FuelBarScript FuelBar(int level, string tag = "Untagged")
    {
        Scene.New();
        PlayerPrefs.SetInt("LevelSelected", level);
        complete = new GameObject("LevelComplete");
        gameOver = new GameObject("GameOver");
        gameOver.SetActive(false);
        gameOverText = new GameObject("TextForGameOver");
        gameOverText.SetActive(false);
        levelPanel = new GameObject("Level");
        map = new GameObject("Map");
        radio = new GameObject("Radio");
        radio.AddComponent<Radio>();
        var bar = new GameObject("FillImage") { tag = tag };
        var fuel = bar.AddComponent<FuelBarScript>();
        fuel.FuelBar = bar.AddComponent<Image>();
        var fade = bar.AddComponent<FadeScript>();
        fade.enabled = false;
        fade.Complete = complete;
        fade.GameOver = gameOver;
        fade.Level = levelPanel;
        fade.TextForGameOver = gameOverText;
        Host.Frame();
        return fuel;
    }

    [Fact]
    public void FuelLastsTheLevelsTimeAndDrainsOnlyUnderGas()
    {
        // Fuel time for each of levels 1 to 16; level 16 gives 0.
        var times = new float[] { 350, 700, 490, 470, 500, 810, 720, 840, 960, 800, 790, 820, 260, 280, 300, 0 };
        for (int level = 1; level <= times.Length; level++)
        {
            Assert.Equal(times[level - 1], FuelBar(level).time);
        }
        var fuel = FuelBar(1);
        // Without gas, 10 s leave the bar full. With GasOrReversing set, 35 s of level 1's 350
        // take 35 / 350 = 0.1 off, leaving 0.9.
        Host.Run(10);
        Assert.Equal(1, fuel.FuelBar.fillAmount);
        RCCUIController.GasOrReversing = true;
        Host.Run(35);
        Assert.Equal(0.9f, fuel.FuelBar.fillAmount, 3);
        // With the bar almost empty, the fade is still off after the next frame and is on after
        // the one after that.
        fuel.FuelBar.fillAmount = 0.00001f;
        Host.Frame();
        Assert.False(fuel.GetComponent<FadeScript>().enabled);
        Host.Frame();
        Assert.True(fuel.GetComponent<FadeScript>().enabled);
    }

    [Fact]
    public void AnEmptyBarFadesToGameOverWithOneVideoAd()
    {
        // Level 2, with both kinds of ad fetched.
        var fuel = FuelBar(2);
        HZVideoAd.fetch();
        HZInterstitialAd.fetch();
        fuel.FuelBar.fillAmount = 0;
        // Game over is not shown 2 s after the bar hits 0 but is shown by 3 s. The complete panel,
        // level panel, map and radio are all off, and only the video ad plays, once.
        Host.Run(2);
        Assert.False(gameOver.activeSelf);
        Host.Run(1);
        Assert.True(gameOver.activeSelf && gameOverText.activeInHierarchy);
        Assert.False(complete.activeSelf || levelPanel.activeSelf || map.activeSelf || radio.activeSelf);
        Assert.Equal((1, 0), (HZVideoAd.Shown, HZInterstitialAd.Shown));
        Assert.False(ButtonScript.ShowStartApp);
    }

    [Fact]
    public void WithoutAVideoTheFadeShowsOneInterstitial()
    {
        // With a Terrain tag and only an interstitial fetched, that ad shows once, and the map and
        // radio stay on while the level panel goes.
        var fuel = FuelBar(1, "Terrain");
        HZInterstitialAd.fetch();
        fuel.FuelBar.fillAmount = 0;
        Host.Run(5);
        Assert.Equal((0, 1), (HZVideoAd.Shown, HZInterstitialAd.Shown));
        Assert.True(gameOver.activeSelf && map.activeSelf && radio.activeSelf);
        Assert.False(levelPanel.activeSelf);
    }

    [Fact]
    public void ThePumpFillsTheBarToFullAndReleasesTheCar()
    {
        // Half a tank, with the car held by CarStop and Brake, before the handle receives
        // FillFuel.
        var fuel = FuelBar(1);
        fuel.FuelBar.fillAmount = 0.5f;
        var controls = new GameObject("Controls");
        var pump = new GameObject("Pump");
        var handle = Scene.Child(pump, "Handle");
        var animator = handle.AddComponent<Animator>();
        var inserting = handle.AddComponent<InsertingFuel>();
        inserting.ForDisablingAndEnabling = new[] { controls };
        inserting.FuelBarObj = fuel.gameObject;
        RCCCarControllerV2.CarStop = PointsCollection.Brake = true;
        Host.Frame();
        handle.SendMessage("FillFuel");
        // After 3 s the handle plays PressHandle, the controls are hidden and the bar is between
        // 0.6 and 0.8. Four more seconds fill it, clear FillFuel and play FuelhandleExit. Three
        // more bring the controls back, set RunCar, hide the pump and clear both holds.
        Host.Run(3);
        Assert.Equal("PressHandle", animator.playedState);
        Assert.False(controls.activeSelf);
        Assert.InRange(fuel.FuelBar.fillAmount, 0.6f, 0.8f);
        Host.Run(4);
        Assert.Equal(1, fuel.FuelBar.fillAmount);
        Assert.False(FuelBarScript.FillFuel);
        Assert.Equal("FuelhandleExit", animator.playedState);
        Host.Run(3);
        Assert.True(controls.activeSelf && InsertingFuel.RunCar);
        Assert.False(pump.activeSelf || RCCCarControllerV2.CarStop || PointsCollection.Brake);
        // As Image clamps fillAmount, this only shows that the bar did not drop again after the
        // refill.
        Assert.Equal(1, fuel.FuelBar.fillAmount);
    }

    [Fact]
    public void APickUpPointHidesTheControlsAndShowsTheFrontCameraForOneSecond()
    {
        var canvas = new GameObject("RCCCanvas");
        var pedals = Enumerable.Range(0, 5).Select(i => Scene.Child(canvas, "Pedal" + i).AddComponent<RCCUIController>()).ToArray();
        foreach (var pedal in pedals)
        {
            pedal.pressing = true;
            pedal.input = 1;
        }
        var camera = new GameObject("FrontCamera");
        camera.SetActive(false);
        var car = new GameObject("Car1");
        var hider = car.AddComponent<DisablingCanvasAndGuiText>();
        hider.GameObjectsWhichYouWantToDisable = new[] { canvas, new GameObject("MiniMap") };
        hider.CameraWhichYouWantToEnable = camera;
        Host.Frame();
        // A collider without the PickingPoint tag changes nothing.
        car.SendMessage("OnTriggerEnter", new GameObject("Tree").AddComponent<BoxCollider>());
        Assert.True(canvas.activeSelf);
        var point = new GameObject("Point") { tag = "PickingPoint" }.AddComponent<BoxCollider>();
        // The tagged point hides each listed object, so Find no longer returns MiniMap. It also
        // resets every pedal's pressing and input and shows the front camera for between 0.9 and
        // 1.1 s.
        car.SendMessage("OnTriggerEnter", point);
        Assert.False(canvas.activeSelf || GameObject.Find("MiniMap") != null);
        Assert.All(pedals, pedal => Assert.False(pedal.pressing || pedal.input != 0));
        Assert.True(camera.activeSelf);
        Host.Run(0.9f);
        Assert.True(camera.activeSelf);
        Host.Run(0.2f);
        Assert.False(camera.activeSelf);
    }

    [Fact]
    public void ThePlayerMeetingAPassengerShowsTheRadiusTimerOnce()
    {
        var timer = new GameObject("RadiusTime");
        timer.SetActive(false);
        new GameObject("Car1").AddComponent<DisablingCanvasAndGuiText>().RadiusTime = timer;
        var passenger = new GameObject("Passenger");
        var area = passenger.AddComponent<BoxCollider>();
        passenger.AddComponent<HowMuchPassengerYouHaveToDrop>();
        Host.Frame();
        passenger.SendMessage("OnTriggerEnter", new GameObject("Traffic").AddComponent<BoxCollider>());
        Assert.False(timer.activeSelf);
        // Only a Player-tagged collider shows the timer. The passenger's own box is then disabled,
        // so it cannot trigger again.
        passenger.SendMessage("OnTriggerEnter", new GameObject("Car") { tag = "Player" }.AddComponent<BoxCollider>());
        Assert.True(timer.activeSelf);
        Assert.False(area.enabled);
    }

    /// <summary>
    /// Builds a 2 by 2 by 4 box car at the origin with PathFollow off and a path from (0, 0, 10) to
    /// (10, 0, 10). EnablePathFollow and the Renderer sit on the grandchild Model.
    /// </summary>
    GameObject TrafficCar(out Renderer renderer)
    {
        var car = new GameObject("TrafficCar");
        car.AddComponent<BoxCollider>().size = new Vector3(2, 2, 4);
        var follow = car.AddComponent<PathFollow>();
        follow.enabled = false;
        // The nested initializer sets position on each new object's existing Transform instead of
        // assigning a new Transform.
        follow.Path = new[] { new Vector3(0, 0, 10), new Vector3(10, 0, 10) }.Select(p => new GameObject("Point") { transform = { position = p } }.transform).ToArray();
        var model = Scene.Child(Scene.Child(car, "Body"), "Model");
        renderer = model.AddComponent<Renderer>();
        model.AddComponent<EnablePathFollow>();
        return car;
    }

    [Fact]
    public void TrafficFollowsItsPathOnceSeenAndGoesWhenOutOfView()
    {
        var car = TrafficCar(out var renderer);
        // While unseen, the car stays at the origin for a whole second.
        Host.Run(1);
        Assert.True(car.transform.position == new Vector3(0, 0, 0));
        Host.SetVisible(renderer, true);
        // Once seen it moves 5 in 0.5 s, which is 10 per second. The remaining 5 to the first
        // point and 10 to the second take 1.5 s, so after 3 s it rests at the last point.
        Host.Run(0.5f);
        Assert.True(car.transform.position == new Vector3(0, 0, 5));
        Host.Run(3);
        Assert.True(car.transform.position == new Vector3(10, 0, 10));
        // Once out of view, the car and its Model are gone one frame later.
        Host.SetVisible(renderer, false);
        Host.Frame();
        Assert.Null(GameObject.Find("TrafficCar"));
        Assert.Null(GameObject.Find("Model"));
    }

    [Fact]
    public void TheHornPrintsNoForEachPointWithNothingAhead()
    {
        var car = TrafficCar(out _);
        // The box now spans z 48 to 52. The car stays put because its renderer is never made
        // visible.
        car.transform.position = new Vector3(0, 0, 50);
        var ahead = new GameObject("HornFront");
        // HornFront looks along +Z toward the car, and HornBack is turned to -Z, where nothing
        // lies. Pressing z must therefore print NO once, for the back point only.
        var behind = new GameObject("HornBack") { transform = { eulerAngles = new Vector3(0, 180, 0) } };
        new GameObject("Horn").AddComponent<Horn>().RayCastObj = new[] { ahead, behind };
        Host.Frame();
        Host.Key("z");
        var printed = Scene.Printed(Host.Frame);
        Assert.Equal(new[] { "NO" }, printed.Split('\n', System.StringSplitOptions.RemoveEmptyEntries));
    }

    MenuButtons pause, resume;
    GameObject pauseMenu, controls;

    /// <summary>
    /// Builds the pause pair in the named scene. Resume sits under PauseMenu, and both buttons
    /// share the menu, the Controls object and the pause button; one frame then starts them.
    /// </summary>
    void PauseScene(string level)
    {
        Scene.New(level);
        Scene.ClickSound();
        controls = new GameObject("Controls");
        pauseMenu = new GameObject("PauseMenu");
        pause = Scene.Menu("Pause", 0);
        resume = Scene.Menu("Resume", 100);
        resume.transform.parent = pauseMenu.transform;
        foreach (var button in new[] { pause, resume })
        {
            button.PauseMenu = pauseMenu;
            button.GameObject_Pause_Resume = new[] { controls };
            button.Resume_Pause_Button = pause.gameObject;
        }
        pause.PauseUnpauseButton = true;
        resume.ResumeButton = true;
        Host.Frame();
    }

    [Fact]
    public void PauseStopsTimeAndShowsAnAdAndResumeUndoesIt()
    {
        PauseScene("Level");
        // Pause sets timeScale to 0, opens the menu, hides the controls and the pause button,
        // clears RunSound and shows one ad. Resume restores each of these.
        Assert.False(pauseMenu.activeSelf);
        Scene.Click(pause.gameObject);
        Assert.Equal(0, Time.timeScale);
        Assert.True(pauseMenu.activeSelf);
        Assert.False(controls.activeSelf || pause.gameObject.activeSelf || RCCCarControllerV2.RunSound);
        Assert.Equal(1, Advertisement.Shown);
        Scene.Click(resume.gameObject);
        Assert.Equal(1, Time.timeScale);
        Assert.False(pauseMenu.activeSelf);
        Assert.True(controls.activeSelf && pause.gameObject.activeSelf && RCCCarControllerV2.RunSound);
    }

    [Fact]
    public void PauseInTheTutorialKeepsTheControls()
    {
        // In a scene named Tutorial, pausing still stops time and opens the menu but leaves the
        // controls and the pause button on.
        PauseScene("Tutorial");
        Scene.Click(pause.gameObject);
        Assert.Equal(0, Time.timeScale);
        Assert.True(pauseMenu.activeSelf && controls.activeSelf && pause.gameObject.activeSelf);
    }

    [Fact]
    public void TheSteeringWheelSwitchTurnsAllThreeCarsAndResumes()
    {
        PauseScene("Level");
        Scene.Click(pause.gameObject);
        // The three cars start with wheel control on. After 0.1 s with the ChangeControl button
        // present, all three have it off.
        var cars = Enumerable.Range(1, 3).Select(i => new GameObject("Car" + i).AddComponent<RCCCarControllerV2>()).ToArray();
        foreach (var car in cars)
        {
            car.steeringWheelControl = true;
        }
        var wheel = Scene.Button("SteeringWheel", 200);
        wheel.transform.parent = pauseMenu.transform;
        var texture = wheel.GetComponent<GUITexture>().texture = new Texture();
        var change = wheel.AddComponent<ChangeControl>();
        (change.Car1, change.Car2, change.Car3, change.ClickTexture) = (cars[0].gameObject, cars[1].gameObject, cars[2].gameObject, new Texture());
        Scene.Menu("Settings", 300).MenuSettingButton = true;
        Host.Run(0.1f);
        Assert.All(cars, car => Assert.False(car.steeringWheelControl));
        // Printed collects all output of the click and the frame, which must contain no Exception.
        // Afterwards every car uses the wheel, the menu is closed and timeScale is 1.
        Assert.DoesNotContain("Exception", Scene.Printed(() => { Scene.Click(wheel); Host.Frame(); }));
        Assert.All(cars, car => Assert.True(car.steeringWheelControl));
        Assert.False(pauseMenu.activeSelf);
        Assert.Equal(1, Time.timeScale);

        // Paused again, a second click turns the wheel off for all three and puts back the
        // button's first texture.
        Scene.Click(pause.gameObject);
        Scene.Click(wheel);
        Assert.All(cars, car => Assert.False(car.steeringWheelControl));
        Assert.Same(texture, wheel.GetComponent<GUITexture>().texture);
    }
}
