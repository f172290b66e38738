/*
 * Drives the game's GUITexture buttons. Inspector flags give each instance one or more roles, and
 * Update checks every enabled role by polling the left mouse button and hit-testing the mouse
 * position against this object's GUITexture. Awake starts or stops the scene's "Music" object from
 * the static Music1 flag and registers the pause button. Start then initializes the ad services
 * and redraws the toggles from the static flags. Static fields carry settings and the next-level
 * signal across scene loads, and PlayerPrefs keys carry level progress and menu state.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;
using UnityEngine.Advertisements;

public class MenuButtons : MonoBehaviour {

    public GameObject ForTesting;
    /// <summary>
    /// Role flags are set in the inspector and checked independently in Update, so a button with
    /// several flags set runs every matching handler in the same frame.
    /// </summary>
    public bool PlayButton, RetryButton, CloseButton, PauseUnpauseButton, MusicOnOffButton, MenuMusicOnOffButton, SoundOnOfButton, BackToMenuButton, MenuSettingButton, AutoTargetButton, NextLevelButton, ResumeButton, PauseBackToMenu, RateUsButton, RestartButton, MoreGamesButton, GameLinkButton, SteeringAndButtonButton, DesertTruck_AD, CargoTruck_AD, Train_AD, StuntCar_Ad,ChingchiLoader_Ad, NoButton, YesButton;

    public Texture ClickTexture;
    /// <summary>
    /// These are static, so the settings outlive scene loads while the app runs; nothing here saves
    /// them to PlayerPrefs. Awake reads Music1, and the toggles in Update flip Music1 and Sound.
    /// </summary>
    public static bool Music1 = true, Sound = true, AutoFireFunctionality = true;
    /// <summary>
    /// Awake captures the inspector texture here. The toggle buttons treat "texture equals
    /// DefaultTexture" as one state and ClickTexture as the other, so no separate bool records
    /// their state.
    /// </summary>
    private Texture DefaultTexture;
    /// <summary>
    /// Set only from togglePause's return value, and the resume and pause handlers branch on it.
    /// Each button instance has its own copy.
    /// </summary>
    private bool paused;
    private bool Music;
    private GameObject MusicObj;
    /// <summary>
    /// Awake sets this to the pause button's own GameObject, and PauseTexture holds its starting
    /// texture. Because both are static, the last pause button to wake wins.
    /// </summary>
    public static GameObject PauseChangeTextureResumeButtonPressed;
    public GameObject PauseMenu, Loading;
    /// <summary>
    /// In-game controls that are hidden while the pause menu is open and shown again on resume. An
    /// empty array just skips those loops.
    /// </summary>
    public GameObject[] GameObject_Pause_Resume;
    public GameObject Resume_Pause_Button;
    public static Texture PauseTexture;
    /// <summary>
    /// Raised by the next-level button and read by NextButtonIsPressed, which clears it after
    /// acting on it once.
    /// </summary>
    public static bool NextButtonIsPressed;

    /// <summary>
    /// Runs before Start and before any click, so DefaultTexture is captured before the music-off
    /// branch below or a toggle swaps the texture. The object must carry a GUITexture, or reading
    /// its texture throws.
    /// </summary>
    void Awake() {
        if (ForTesting != null)
        {
            ForTesting.gameObject.SetActive(false);
        }
        if (Loading != null)
        {
            Loading.SetActive(false);
        }
        MusicObj = GameObject.Find("Music");
        DefaultTexture = gameObject.GetComponent<GUITexture>().texture;

        if (MusicObj != null)
        {
            if (Music1)
            { 
              MusicObj.GetComponent<AudioSource>().Play();
            }
            else 
            {
                // With music off, the music button in a scene that has a "Music" object shows its
                // clicked texture.
                if (MusicOnOffButton)
                {
                    gameObject.GetComponent<GUITexture>().texture = ClickTexture;
                }

                MusicObj.GetComponent<AudioSource>().Stop();
            }
        }
        // Only a pause button with a pause menu assigned hides that menu at load and registers
        // itself in the static fields.
        if(PauseUnpauseButton && PauseMenu!=null)
        {
            PauseMenu.gameObject.SetActive(false);

            PauseChangeTextureResumeButtonPressed = gameObject;
            PauseTexture = gameObject.GetComponent<GUITexture>().texture;
        }
    }
    void Start() {
        // Every MenuButtons instance runs this, so a scene with several buttons initializes the ad
        // services once per button. The video and interstitial ads are fetched ahead of use.
        Advertisement.Initialize("UNITY_ADS_GAME_ID");
        Heyzap.HeyzapAds.start("HEYZAP_PUBLISHER_ID", Heyzap.HeyzapAds.FLAG_NO_OPTIONS);
        Heyzap.HZVideoAd.fetch();
        Heyzap.HZInterstitialAd.fetch();
        // A freshly loaded scene shows the inspector texture regardless of earlier choices, so the
        // music and sound toggles are redrawn from the static flags. On shows DefaultTexture and
        // off shows ClickTexture.
        if (MenuMusicOnOffButton)
        {
            
            if (Music1)
            {
                gameObject.GetComponent<GUITexture>().texture = DefaultTexture;
                
            }
            else
            {
                gameObject.GetComponent<GUITexture>().texture = ClickTexture;
                
            }
        }
        if (SoundOnOfButton)
        {

            if (Sound)
            {
                gameObject.GetComponent<GUITexture>().texture = DefaultTexture;

            }
            else
            {
                gameObject.GetComponent<GUITexture>().texture = ClickTexture;

            }
        }
        //AutoTargetButton
        if(AutoTargetButton)
        {
            // The auto-target toggle works the other way round: ClickTexture means auto fire is
            // on.
            if (!AutoFireFunctionality)
            {
                gameObject.GetComponent<GUITexture>().texture = DefaultTexture ;
            }
            else
            {
                gameObject.GetComponent<GUITexture>().texture = ClickTexture;
            }
        }
        

    }
    /// <summary>
    /// Every enabled role is checked on each frame. A handler fires only when its mouse test is
    /// true and the mouse lies inside this object's GUITexture.
    /// </summary>
    void Update() {

        // GetMouseButton is true on every frame the button is held, so these held-press handlers
        // can fire several frames in a row; the link buttons use GetMouseButtonDown and the
        // toggles further down GetMouseButtonUp to fire once.
        if (RetryButton && Input.GetMouseButton(0) && gameObject.GetComponent<GUITexture>().HitTest(Input.mousePosition))
        {
            SoundEffectsHelper.Instance.ButtonClickSoundEffect();
            // Pausing sets Time.timeScale to 0, and that value persists across scene loads. It is
            // reset before loading, or the retried level would start frozen.
            Time.timeScale = 1.0f;
            if (Loading != null)
            {
                Loading.SetActive(true);
            }
            ChangeOpacity(gameObject.GetComponent<GUITexture>());
            // The level to retry comes from the "RestartLevelName" PlayerPrefs key, which this
            // class only reads.
            Application.LoadLevel(PlayerPrefs.GetString("RestartLevelName"));
        }
        // A steering-mode toggle whose state lives only in which texture is shown.
        if (SteeringAndButtonButton && Input.GetMouseButton(0) && gameObject.GetComponent<GUITexture>().HitTest(Input.mousePosition))
        {
            if (gameObject.GetComponent<GUITexture>().texture == DefaultTexture)
            {
                gameObject.GetComponent<GUITexture>().texture = ClickTexture;
            }
            else
            {
                gameObject.GetComponent<GUITexture>().texture = DefaultTexture;
            }
        }

        if(GameLinkButton && Input.GetMouseButtonDown(0) && gameObject.GetComponent<GUITexture>().HitTest(Input.mousePosition))
        {
            // The link depends on the GameObject's name: exactly "Tank Assassin" gets the first
            // page, and any other name gets the second.
            if (gameObject.name == "Tank Assassin")
            {
                Application.OpenURL("https://play.google.com/store/apps/details?id=com.examplestudio.tank.assassin");
            }
            else
            {
                Application.OpenURL("https://play.google.com/store/apps/details?id=com.examplestudio.tank.game.free");
            }
        }
        if (RestartButton && Input.GetMouseButton(0) && gameObject.GetComponent<GUITexture>().HitTest(Input.mousePosition))
        {
            SoundEffectsHelper.Instance.ButtonClickSoundEffect();
            print("INS");
            if (Loading != null)
            {
                Loading.SetActive(true);
            }
            ChangeOpacity(gameObject.GetComponent<GUITexture>());
            // togglePause flips the time scale, pausing a running game or resuming a paused one.
            // The next line then forces 1, so the reloaded scene starts running either way.
            paused = togglePause();
            Time.timeScale = 1;
            if (MusicObj != null)
            {
                GetComponent<AudioSource>();
            }
            Application.LoadLevel(Application.loadedLevelName);
        }
        if (PlayButton && Input.GetMouseButton(0) && gameObject.GetComponent<GUITexture>().HitTest(Input.mousePosition))
        {
            
            SoundEffectsHelper.Instance.ButtonClickSoundEffect();
            // The "Menu" key is written as 1 here and as 0 by the close and back-to-menu handlers.
            PlayerPrefs.SetInt("Menu",1);
            print("PlayerPrefsValue: " + PlayerPrefs.GetInt("Menu"));
            if (Loading != null)
            {
                Loading.SetActive(true);
            }
            ChangeOpacity(gameObject.GetComponent<GUITexture>());


            PlayerPrefs.SetInt("Menu",1);
            Application.LoadLevel("SelectLevel");
        }
        if (CloseButton && Input.GetMouseButton(0) && gameObject.GetComponent<GUITexture>().HitTest(Input.mousePosition))
        {
            SoundEffectsHelper.Instance.ButtonClickSoundEffect();
            ChangeOpacity(gameObject.GetComponent<GUITexture>());

            PlayerPrefs.SetInt("Menu", 0);
            Application.Quit();
        }

        if (RateUsButton && Input.GetMouseButtonDown(0) && gameObject.GetComponent<GUITexture>().HitTest(Input.mousePosition))
        {
            ChangeOpacity(gameObject.GetComponent<GUITexture>());
            Application.OpenURL("https://play.google.com/store/apps/details?id=com.examplestudio.real.auto.chingchi.rickshaw.drive");
        }
        if (DesertTruck_AD && Input.GetMouseButtonDown(0) && gameObject.GetComponent<GUITexture>().HitTest(Input.mousePosition))
        {
            Application.OpenURL("https://play.google.com/store/apps/details?id=com.examplestudio.extreme.desert.truck.cargo");
        }
        if (CargoTruck_AD && Input.GetMouseButtonDown(0) && gameObject.GetComponent<GUITexture>().HitTest(Input.mousePosition))
        {
            Application.OpenURL("https://play.google.com/store/apps/details?id=com.examplestudio.truck.cargo.hill.drive");
        }
        if (Train_AD && Input.GetMouseButtonDown(0) && gameObject.GetComponent<GUITexture>().HitTest(Input.mousePosition))
        {
            Application.OpenURL("https://play.google.com/store/apps/details?id=com.examplestudio.trains.bullet.sim.subway.free");
        }
        if (StuntCar_Ad && Input.GetMouseButtonDown(0) && gameObject.GetComponent<GUITexture>().HitTest(Input.mousePosition))
        {
            Application.OpenURL("https://play.google.com/store/apps/details?id=com.examplestudio.extreme.stunts.cars.sim.free");
        }
        if (ChingchiLoader_Ad && Input.GetMouseButtonDown(0) && gameObject.GetComponent<GUITexture>().HitTest(Input.mousePosition))
        {
            Application.OpenURL("https://play.google.com/store/apps/details?id=com.examplestudio.drive.offroad.chingchi.loader");
        }
        // A resume button resumes on its own click or when ChangeControl sets the external flag.
        if (ResumeButton && (Input.GetMouseButtonDown(0) && gameObject.GetComponent<GUITexture>().HitTest(Input.mousePosition) || ChangeControl.ResumeButton))
        {
            // Both branches below leave the same state: time running at 1, the pause menu hidden,
            // the pause button and in-game controls shown, and the external flag cleared.
            // PauseMenu and Resume_Pause_Button must be assigned on a resume button.
            SoundEffectsHelper.Instance.ButtonClickSoundEffect();
            // Lets the car controller play its running sound again, after the pause handler turned
            // it off.
            RCCCarControllerV2.RunSound = true;
            Time.timeScale = 1.0f;
            if (!paused)
            {
                Time.timeScale = 1.0f;
                PauseMenu.SetActive(false);
                Resume_Pause_Button.SetActive(true);
                for (int i = 0; i < GameObject_Pause_Resume.Length; i++)
                {
                    GameObject_Pause_Resume[i].SetActive(true);
                }
                // Clearing the ChangeControl flag stops this handler from firing again on the next
                // frame.
                ChangeControl.ResumeButton = false;
            }
            else
            {
                Resume_Pause_Button.SetActive(true);
                for (int i = 0; i < GameObject_Pause_Resume.Length; i++)
                {
                    GameObject_Pause_Resume[i].SetActive(true);
                }
                Time.timeScale = 1.0f;
                PauseMenu.SetActive(false);
                ChangeControl.ResumeButton = false;
            }
        }
        // Only Music1 and the texture change here. In this class the music object itself is
        // started or stopped by Awake, so the choice takes effect on the next scene load.
        if (MenuMusicOnOffButton && Input.GetMouseButtonUp(0) && gameObject.GetComponent<GUITexture>().HitTest(Input.mousePosition))
        {

            // A texture equal to DefaultTexture means music is on, so a click turns it off and
            // shows ClickTexture. Any other texture turns it back on.
            if (gameObject.GetComponent<GUITexture>().texture == DefaultTexture)
            {
                gameObject.GetComponent<GUITexture>().texture = ClickTexture;
                Music1 = false;

            }
            else
            {
                gameObject.GetComponent<GUITexture>().texture = DefaultTexture;
                Music1 = true;

            }
        }
        if (SoundOnOfButton && Input.GetMouseButtonUp(0) && gameObject.GetComponent<GUITexture>().HitTest(Input.mousePosition))
        {

            if (gameObject.GetComponent<GUITexture>().texture == DefaultTexture)
            {
                gameObject.GetComponent<GUITexture>().texture = ClickTexture;
                Sound = false;

            }
            else
            {
                gameObject.GetComponent<GUITexture>().texture = DefaultTexture;
                Sound = true;
            }
        }
        if (BackToMenuButton && Input.GetMouseButtonUp(0) && gameObject.GetComponent<GUITexture>().HitTest(Input.mousePosition))
        {
            if (Loading != null)
            {
                Loading.SetActive(true);
            }
            ChangeOpacity(gameObject.GetComponent<GUITexture>());
            PlayerPrefs.SetInt("Menu", 0);
            Application.LoadLevel("MainMenu");
        }
        if (PauseBackToMenu && Input.GetMouseButtonUp(0) && gameObject.GetComponent<GUITexture>().HitTest(Input.mousePosition))
        {
            PlayerPrefs.SetInt("StartApp", 1);
            SoundEffectsHelper.Instance.ButtonClickSoundEffect();
            ChangeOpacity(gameObject.GetComponent<GUITexture>());
            paused = togglePause();
            Application.LoadLevel("Loading");
        }
        if (MenuSettingButton && Input.GetMouseButtonUp(0) && gameObject.GetComponent<GUITexture>().HitTest(Input.mousePosition))
        {
            SoundEffectsHelper.Instance.ButtonClickSoundEffect();
            ChangeOpacity(gameObject.GetComponent<GUITexture>());
            Application.LoadLevel("MenuSetting");
        }
        if (MoreGamesButton && Input.GetMouseButtonUp(0) && gameObject.GetComponent<GUITexture>().HitTest(Input.mousePosition))
        {
            SoundEffectsHelper.Instance.ButtonClickSoundEffect();
            ChangeOpacity(gameObject.GetComponent<GUITexture>());
            Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");
        }
        if (NoButton && Input.GetMouseButtonUp(0) && gameObject.GetComponent<GUITexture>().HitTest(Input.mousePosition))
        {
            // Deactivates the parent, so a No button must sit as a child of the panel it closes.
            transform.parent.gameObject.SetActive(false);
        }
        if (YesButton && Input.GetMouseButtonUp(0) && gameObject.GetComponent<GUITexture>().HitTest(Input.mousePosition))
        {
            Application.OpenURL("https://play.google.com/store/apps/details?id=com.examplestudio.real.auto.chingchi.rickshaw.drive");
            PlayerPrefs.SetInt("ShowRateUsPanel", 1);
        }
        if (PauseUnpauseButton && Input.GetMouseButtonDown(0) && gameObject.GetComponent<GUITexture>().HitTest(Input.mousePosition))
        {
            SoundEffectsHelper.Instance.ButtonClickSoundEffect();
            if (!paused)
            {
                // Pausing silences the car's running sound, shows a Unity ad if one is loaded,
                // freezes time and opens the pause menu.
                RCCCarControllerV2.RunSound=false;
                if (Advertisement.IsReady())
                {
                    Advertisement.Show();
                }
                // Only a scale of exactly 1 is set to 0, so a game running at any other scale
                // keeps that scale while the menu is open.
                if (Time.timeScale == 1)
                {
                    Time.timeScale = 0;

                    
                }
                PauseMenu.SetActive(true);
                // Outside the "Tutorial" scene, the controls and this pause button itself are
                // deactivated, and a resume button reactivates Resume_Pause_Button and the
                // controls. In the tutorial they stay visible.
                if((Application.loadedLevelName!="Tutorial"))
                {
                for (int i = 0; i < GameObject_Pause_Resume.Length; i++)
                {
                    GameObject_Pause_Resume[i].SetActive(false);
                }
                gameObject.SetActive(false);
                }
            }
            else
            {
                // The unpause branch restores time only from exactly 0. Outside the tutorial it
                // then hides the controls and the pause menu.
                if (Time.timeScale == 0)
                {
                    Time.timeScale = 1;
                    
                }
                print("NotPause");
                if ((Application.loadedLevelName != "Tutorial"))
                {
                for (int i = 0; i < GameObject_Pause_Resume.Length; i++)
                {
                    GameObject_Pause_Resume[i].SetActive(false);
                }
                PauseMenu.SetActive(false);
                }
            }
        }

        // Raises the static flag for NextButtonIsPressed, then advances the unlocked-level counter
        // before returning to the main menu.
        if (NextLevelButton && Input.GetMouseButtonUp(0) && gameObject.GetComponent<GUITexture>().HitTest(Input.mousePosition))
        {
            NextButtonIsPressed = true;
            if (Loading != null)
            {
                Loading.SetActive(true);
            }
            ChangeOpacity(gameObject.GetComponent<GUITexture>());

            print("Which_Level: " + PlayerPrefs.GetInt("WhichLevel1"));
            print("Level_Selected: " + PlayerPrefs.GetInt("LevelSelected"));
            // WhichLevel1 moves up by one only when LevelSelected is exactly one above it. For
            // example, WhichLevel1 3 with LevelSelected 4 becomes 4, while WhichLevel1 5 with
            // LevelSelected 2 changes nothing. Missing keys read as 0, and the chain stops at 15.
            if (PlayerPrefs.GetInt("WhichLevel1") == 0 && PlayerPrefs.GetInt("LevelSelected") == 1)
            {
                print("YAHHHHHHHHHHHHHHHHHHOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOO");
                PlayerPrefs.SetInt("WhichLevel1", 1);
            }
            else if (PlayerPrefs.GetInt("WhichLevel1") == 1 && PlayerPrefs.GetInt("LevelSelected") == 2)
            {
                PlayerPrefs.SetInt("WhichLevel1", 2);
            }
            else if (PlayerPrefs.GetInt("WhichLevel1") == 2 && PlayerPrefs.GetInt("LevelSelected") == 3)
            {
                PlayerPrefs.SetInt("WhichLevel1", 3);
            }
            else if (PlayerPrefs.GetInt("WhichLevel1") == 3 && PlayerPrefs.GetInt("LevelSelected") == 4)
            {
                PlayerPrefs.SetInt("WhichLevel1", 4);
            }
            else if (PlayerPrefs.GetInt("WhichLevel1") == 4 && PlayerPrefs.GetInt("LevelSelected") == 5)
            {
                PlayerPrefs.SetInt("WhichLevel1", 5);
            }
            else if (PlayerPrefs.GetInt("WhichLevel1") == 5 && PlayerPrefs.GetInt("LevelSelected") == 6)
            {
                PlayerPrefs.SetInt("WhichLevel1", 6);
            }
            else if (PlayerPrefs.GetInt("WhichLevel1") == 6 && PlayerPrefs.GetInt("LevelSelected") == 7)
            {
                PlayerPrefs.SetInt("WhichLevel1", 7);
            }
            else if (PlayerPrefs.GetInt("WhichLevel1") == 7 && PlayerPrefs.GetInt("LevelSelected") == 8)
            {
                PlayerPrefs.SetInt("WhichLevel1", 8);
            }
            else if (PlayerPrefs.GetInt("WhichLevel1") == 8 && PlayerPrefs.GetInt("LevelSelected") == 9)
            {
                PlayerPrefs.SetInt("WhichLevel1", 9);
            }
            else if (PlayerPrefs.GetInt("WhichLevel1") == 9 && PlayerPrefs.GetInt("LevelSelected") == 10)
            {
                PlayerPrefs.SetInt("WhichLevel1", 10);
            }
            else if (PlayerPrefs.GetInt("WhichLevel1") == 10 && PlayerPrefs.GetInt("LevelSelected") == 11)
            {
                PlayerPrefs.SetInt("WhichLevel1", 11);
            }
            else if (PlayerPrefs.GetInt("WhichLevel1") == 11 && PlayerPrefs.GetInt("LevelSelected") == 12)
            {
                PlayerPrefs.SetInt("WhichLevel1", 12);
            }
            else if (PlayerPrefs.GetInt("WhichLevel1") == 12 && PlayerPrefs.GetInt("LevelSelected") == 13)
            {
                PlayerPrefs.SetInt("WhichLevel1", 13);
            }
            else if (PlayerPrefs.GetInt("WhichLevel1") == 13 && PlayerPrefs.GetInt("LevelSelected") == 14)
            {
                PlayerPrefs.SetInt("WhichLevel1", 14);
            }
            else if (PlayerPrefs.GetInt("WhichLevel1") == 14 && PlayerPrefs.GetInt("LevelSelected") == 15)
            {
                PlayerPrefs.SetInt("WhichLevel1", 15);
            }

            
            
            if (Loading != null)
            {
                Loading.SetActive(true);
            }
            Application.LoadLevel("MainMenu");
        }
        
    }






    /// <summary>
    /// Flips the global time scale between 0 and 1 and returns true when it has just paused. Any
    /// positive scale counts as running, so 0.5 also pauses. It stops or plays the AudioSource on
    /// this button's own GameObject, and only when Awake found a "Music" object.
    /// </summary>
    bool togglePause()
    {
        if (Time.timeScale > 0f)
        {
            print("Pause");
            Time.timeScale = 0f;
            if (MusicObj != null)
            {
                GetComponent<AudioSource>().Stop();
            }
            return true;
        }
        else
        {
            print("UnPause");
            Time.timeScale = 1f;
            if (MusicObj != null)
            {
                GetComponent<AudioSource>().Play();
            }
            return false;
        }
    }
    /// <summary>
    /// Sets this object's own GUITexture alpha to 0.2 and keeps its RGB. Callers run it right
    /// before loading a scene or opening a link, so the pressed button shows faded until then.
    /// </summary>
    void ChangeOpacity(GUITexture Obj)
    {
        Color TexColor = GetComponent<GUITexture>().color;
        TexColor.a = 0.2f;
        GetComponent<GUITexture>().color = TexColor;
    }
}
