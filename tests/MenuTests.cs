/*
 * Checks the menu scripts by clicking their buttons and reading the loaded scene, PlayerPrefs and
 * static fields. It covers the car picker's wrap-around and its choice reaching a level, which
 * stages open and load, and which scene each menu button loads with or without the click sound. It
 * also covers music and sound switches across scenes, level unlocking with its cap, and buttons
 * that open web addresses. Static fields such as CarSelectedIndex, Music1 and Sound, and keys such
 * as WhichLevel1, LevelSelected and RestartLevelName carry state from one scene to the next.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The main menu, the car picker and the level selection.</summary>
public class MenuTests
{
    GameObject[] cars;
    GameObject next, previous;

    /// <summary>
    /// Each fact starts in a scene named MainMenu.
    /// </summary>
    public MenuTests()
    {
        Scene.New("MainMenu");
    }

    /// <summary>
    /// The next and previous buttons each get their own picker over the same three cars and their
    /// own LockText; the frame lets both start.
    /// </summary>
    void BuildPicker()
    {
        Scene.ClickSound();
        cars = new[] { new GameObject("Car1"), new GameObject("Car2"), new GameObject("Car3") };
        next = Scene.Button("NextButton", 0);
        previous = Scene.Button("PreviousButton", 100);
        foreach (var button in new[] { next, previous })
        {
            var picker = button.AddComponent<Button_Which_Show_Car_OneByOne>();
            picker.Car1 = cars[0];
            picker.Car2 = cars[1];
            picker.Car3 = cars[2];
            picker.LockText = new GameObject("LockText");
        }
        Host.Frame();
    }

    /// <summary>
    /// Exactly one car may be active, and the static CarSelectedIndex must be its zero-based index.
    /// The result counts from 1.
    /// </summary>
    int ShownCar()
    {
        Assert.Single(cars, car => car.activeSelf);
        Assert.Equal(Array.FindIndex(cars, car => car.activeSelf), Button_Which_Show_Car_OneByOne.CarSelectedIndex);
        return Array.FindIndex(cars, car => car.activeSelf) + 1;
    }

    [Fact]
    public void PickerOpensOnCarOneAndWrapsBothWays()
    {
        // A counter of 2 is set first, yet the picker still opens on car 1.
        Button_Which_Show_Car_OneByOne.CounterForCar = 2;
        BuildPicker();
        Assert.Equal(1, ShownCar());
        // Next goes 1, 2, 3 and wraps to 1. Previous from 1 wraps to 3, then goes to 2.
        foreach (var expected in new[] { 2, 3, 1 })
        {
            Scene.Click(next);
            Assert.Equal(expected, ShownCar());
        }
        foreach (var expected in new[] { 3, 2 })
        {
            Scene.Click(previous);
            Assert.Equal(expected, ShownCar());
        }
    }

    /// <summary>
    /// A fresh scene with Car_Unlock over three new cars. No frame is run, so the caller can set
    /// things up first.
    /// </summary>
    GameObject[] LevelCars()
    {
        Scene.New();
        var levelCars = new[] { new GameObject("Car1"), new GameObject("Car2"), new GameObject("Car3") };
        var unlock = new GameObject("Cars").AddComponent<Car_Unlock>();
        unlock.Car1 = levelCars[0];
        unlock.Car2 = levelCars[1];
        unlock.Car3 = levelCars[2];
        return levelCars;
    }

    [Fact]
    public void TheCarPickedInTheMenuIsTheOneTheLevelShows()
    {
        BuildPicker();
        // Next picks car 2. After Scene.New the level shows only Car2, so the choice survives the
        // scene change.
        Scene.Click(next);
        var levelCars = LevelCars();
        PlayerPrefs.SetInt("Car2", 1);
        Host.Frame();
        Assert.Equal(new[] { false, true, false }, levelCars.Select(car => car.activeSelf));
    }

    [Fact]
    public void ALockedCarLeavesTheSceneAsItWas()
    {
        BuildPicker();
        var levelCars = LevelCars();
        // With car 1 picked, Car3 off and only the Car2 key set, the level leaves every car as it
        // was.
        levelCars[2].SetActive(false);
        PlayerPrefs.SetInt("Car2", 1);
        Host.Frame();
        Assert.Equal(new[] { true, true, false }, levelCars.Select(car => car.activeSelf));
    }

    [Fact]
    public void OnlyOpenStagesCanBeChosenAndAClickLoadsTheLevel()
    {
        Scene.New("SelectLevel");
        // With WhichLevel1 at 1, two stages are open, Stage2 among them, once the Enabler has
        // switched on the disabled selection within 0.1 s.
        PlayerPrefs.SetInt("WhichLevel1", 1);
        var stages = Enumerable.Range(0, 15).Select(i => Scene.Button("Stage" + (i + 1), i * 50)).ToArray();
        var selection = new GameObject("LevelSelection").AddComponent<StagesEnables1>();
        selection.Stages = stages;
        selection.LevelSceneName = "Level";
        selection.enabled = false;
        new GameObject("Enabler").AddComponent<EnableStagesScript>().EnableScript = selection.gameObject;
        Host.Run(0.1f);
        Assert.Equal(2, stages.Count(stage => stage.activeSelf));
        Assert.True(stages[1].activeSelf);

        // A click on Stage3 leaves SelectLevel loaded. Stage2 stores LevelSelected 2 and
        // RestartLevelName Level, then loads Level.
        Scene.Click(stages[2]);
        Assert.Equal("SelectLevel", Application.loadedLevelName);
        Scene.Click(stages[1]);
        Assert.Equal(2, PlayerPrefs.GetInt("LevelSelected"));
        Assert.Equal("Level", PlayerPrefs.GetString("RestartLevelName"));
        Assert.Equal("Level", Application.loadedLevelName);
    }

    [Fact]
    public void SceneButtonsLoadTheirSceneWithTheClickSound()
    {
        // Builds one button with the given role in a scene named Game, with RestartLevelName set
        // to Level3, and clicks it. It then checks the loaded scene, that the button is gone,
        // whether the click sound plays, and an optional PlayerPrefs value.
        void Check(Action<MenuButtons> role, string scene, string key = null, int value = 0, bool clicks = true)
        {
            Scene.New("Game");
            PlayerPrefs.SetString("RestartLevelName", "Level3");
            var sound = Scene.ClickSound();
            var button = Scene.Menu("Button", 0);
            role(button);
            Host.Frame();
            Scene.Click(button.gameObject);
            Assert.Equal(scene, Application.loadedLevelName);
            Assert.Null(GameObject.Find("Button"));
            Assert.Equal(clicks, sound.isPlaying);
            if (key != null)
            {
                Assert.Equal(value, PlayerPrefs.GetInt(key));
            }
        }
        // Retry loads the saved Level3 and Restart reloads the current Game. Back to menu is the
        // only one without the click sound.
        Check(b => b.PlayButton = true, "SelectLevel", "Menu", 1);
        Check(b => b.RetryButton = true, "Level3");
        Check(b => b.RestartButton = true, "Game");
        Check(b => b.BackToMenuButton = true, "MainMenu", "Menu", 0, clicks: false);
        Check(b => b.PauseBackToMenu = true, "Loading", "StartApp", 1);
        Check(b => b.MenuSettingButton = true, "MenuSetting");

        // Close asks to quit, resets Menu to 0 and plays the sound.
        Scene.New();
        PlayerPrefs.SetInt("Menu", 1);
        var sounds = Scene.ClickSound();
        var close = Scene.Menu("Close", 0);
        close.CloseButton = true;
        Host.Frame();
        Scene.Click(close.gameObject);
        Assert.True(Host.QuitAsked);
        Assert.Equal(0, PlayerPrefs.GetInt("Menu"));
        Assert.True(sounds.isPlaying);
    }

    [Fact]
    public void MusicAndSoundSwitchesFlipTheirSetting()
    {
        Texture on = new Texture(), off = new Texture();
        var sound = Scene.ClickSound();
        var music = Scene.Menu("Music", 0);
        music.MenuMusicOnOffButton = true;
        var sounds = Scene.Menu("Sounds", 100);
        sounds.SoundOnOfButton = true;
        foreach (var button in new[] { music, sounds })
        {
            button.GetComponent<GUITexture>().texture = on;
            button.ClickTexture = off;
        }
        Host.Frame();
        // After a click, each switch shows its click texture and clears its static flag, Music1 or
        // Sound.
        Scene.Click(music.gameObject);
        Scene.Click(sounds.gameObject);
        Assert.Same(off, music.GetComponent<GUITexture>().texture);
        Assert.Same(off, sounds.GetComponent<GUITexture>().texture);
        Assert.False(MenuButtons.Music1);
        Assert.False(MenuButtons.Sound);

        var settings = Scene.Menu("Settings", 200);
        settings.MenuSettingButton = true;
        Host.Frame();
        // With sound off, the Settings click loads MenuSetting silently.
        Scene.Click(settings.gameObject);
        Assert.False(sound.isPlaying);
        Assert.Equal("MenuSetting", Application.loadedLevelName);
        // Builds the next scene's music player and a new music switch, plus a Play button using
        // the on texture. It reassigns the outer music variable, so later clicks reach the new
        // switch.
        AudioSource NextSceneMusic()
        {
            var player = new GameObject("Music").AddComponent<AudioSource>();
            music = Scene.Menu("MusicSwitch", 0);
            music.MenuMusicOnOffButton = true;
            music.GetComponent<GUITexture>().texture = on;
            music.ClickTexture = off;
            Scene.Menu("Play", 100).GetComponent<GUITexture>().texture = on;
            Host.Frame();
            return player;
        }
        // With Music1 false the player stays silent, and Play keeps its texture, so each switch
        // changes only its own. Once the switch is clicked, Music1 is true and the player in the
        // next scene plays.
        Assert.False(NextSceneMusic().isPlaying);
        Assert.Same(on, GameObject.Find("Play").GetComponent<GUITexture>().texture);
        Scene.Click(music.gameObject);
        Assert.True(MenuButtons.Music1);
        Application.LoadLevel("MainMenu");
        Host.Frame();
        Assert.True(NextSceneMusic().isPlaying);
    }

    void PressNextLevel(int won, int played)
    {
        Scene.New("Level");
        PlayerPrefs.SetInt("WhichLevel1", won);
        PlayerPrefs.SetInt("LevelSelected", played);
        var next = Scene.Menu("Next", 0);
        next.NextLevelButton = true;
        Host.Frame();
        Scene.Click(next.gameObject);
    }

    [Fact]
    public void NextLevelUnlocksTheNextAndMainMenuOpensOnLevelSelection()
    {
        // Having unlocked 2 and played level 3 raises WhichLevel1 to 3, and MainMenu then loads.
        PressNextLevel(2, 3);
        Assert.Equal(3, PlayerPrefs.GetInt("WhichLevel1"));
        Assert.Equal("MainMenu", Application.loadedLevelName);

        Scene.ClickSound();
        Scene.Menu("Play", 0).PlayButton = true;
        // In MainMenu, NextButtonIsPressed swaps the main canvas for level selection on the first
        // frame, but not again after the canvas is turned back on.
        var opener = new GameObject("Opener").AddComponent<NextButtonIsPressed>();
        opener.MainCanvas = new GameObject("MainCanvas");
        opener.LevelSelection = new GameObject("LevelSelection");
        opener.LevelSelection.SetActive(false);
        Host.Frame();
        Assert.False(opener.MainCanvas.activeSelf);
        Assert.True(opener.LevelSelection.activeSelf);
        opener.MainCanvas.SetActive(true);
        Host.Frame();
        Assert.True(opener.MainCanvas.activeSelf);
    }

    [Fact]
    public void LevelUnlockMovesOneStepOnlyAfterTheNextLevelAndStopsAtFifteen()
    {
        // The unlock rises only when the played level is one past it, and never beyond 15. So 3
        // with level 3 played stays 3, 14 with 15 gives 15, and 15 with 16 stays 15.
        PressNextLevel(3, 3);
        Assert.Equal(3, PlayerPrefs.GetInt("WhichLevel1"));
        PressNextLevel(14, 15);
        Assert.Equal(15, PlayerPrefs.GetInt("WhichLevel1"));
        PressNextLevel(15, 16);
        Assert.Equal(15, PlayerPrefs.GetInt("WhichLevel1"));
    }

    [Fact]
    public void LinkButtonsOpenTheirAddresses()
    {
        Scene.ClickSound();
        // Each row pairs a role and button name with a fragment of the address it must open. The
        // two GameLinkButton rows differ only in name, so that button picks its address by its
        // name.
        var links = new (Action<MenuButtons> role, string name, string address)[]
        {
            (b => b.RateUsButton = true, "Rate", "rickshaw"),
            (b => b.DesertTruck_AD = true, "Desert", "desert.truck"),
            (b => b.CargoTruck_AD = true, "Cargo", "truck.cargo.hill"),
            (b => b.Train_AD = true, "Train", "trains.bullet"),
            (b => b.StuntCar_Ad = true, "Stunt", "stunts.cars"),
            (b => b.ChingchiLoader_Ad = true, "Loader", "chingchi.loader"),
            (b => b.MoreGamesButton = true, "More", "developer?id="),
            (b => b.GameLinkButton = true, "Tank Assassin", "tank.assassin"),
            (b => b.GameLinkButton = true, "Tank", "tank.game.free"),
            (b => b.YesButton = true, "Yes", "rickshaw"),
        };
        var buttons = links.Select((link, i) => Scene.Menu(link.name, i * 50)).ToArray();
        for (int i = 0; i < links.Length; i++)
        {
            links[i].role(buttons[i]);
        }
        var truck = Scene.Button("Truck", 600);
        truck.AddComponent<Pakistani_truck_add>();
        var panel = new GameObject("RateUsPanel");
        var no = Scene.Menu("No", 700);
        no.transform.parent = panel.transform;
        no.NoButton = true;
        Host.Frame();
        // Each click opens exactly one new address containing its fragment, and afterwards
        // ShowRateUsPanel is 1.
        for (int i = 0; i < links.Length; i++)
        {
            Scene.Click(buttons[i].gameObject);
            Assert.Equal(i + 1, Host.OpenedUrls.Count);
            Assert.Contains(links[i].address, Host.OpenedUrls.Last());
        }
        Assert.Equal(1, PlayerPrefs.GetInt("ShowRateUsPanel"));
        // The truck button opens its own address, and No hides its parent panel.
        Scene.Click(truck);
        Assert.Contains("pk.truck", Host.OpenedUrls.Last());
        Scene.Click(no.gameObject);
        Assert.False(panel.activeSelf);
    }
}
