using UnityEngine;

/// <summary>
/// The level's radio; FadeScript hides it through Instance at game over.
/// </summary>
public class Radio : MonoBehaviour {

    public static Radio Instance;

    void Awake()
    {
        Instance = this;
    }
}
