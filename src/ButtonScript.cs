using UnityEngine;

public class ButtonScript : MonoBehaviour {

    /// <summary>
    /// Cleared by FadeScript at game over.
    /// </summary>
    public static bool ShowStartApp;
}
