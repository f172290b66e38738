using UnityEngine;

/// <summary>
/// Plays the button click on this object's AudioSource, and nothing while the sound switch of
/// MenuButtons is off.
/// </summary>
public class SoundEffectsHelper : MonoBehaviour {

    public static SoundEffectsHelper Instance;

    void Awake()
    {
        Instance = this;
    }

    public void ButtonClickSoundEffect()
    {
        if (MenuButtons.Sound)
        {
            GetComponent<AudioSource>().Play();
        }
    }
}
