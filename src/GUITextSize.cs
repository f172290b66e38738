/*
 * Scales the GUIText font size on this object to the screen width, using a divisor chosen by the
 * object's name.
 */
using UnityEngine;

public class GUITextSize : MonoBehaviour {

    float difference;
	void Start () 
    {

        if (gameObject.name == "Loading Text")
        {
            // The size is 18 times width/divisor/100, truncated to an int. For example, a
            // 1280-pixel-wide screen with divisor 8 gives 1.6, and 18 × 1.6 = 28.8, so the font
            // size is 28. Names that match no case fall back to divisor 4, the same as "Text".
            difference = (Screen.width / 8f) / 100f;

            GetComponent<GUIText>().fontSize = (int)(18 * difference);
        }
        else
        if (gameObject.name == "LockText")
        {
            difference = (Screen.width / 6f) / 100f;

            GetComponent<GUIText>().fontSize = (int)(18 * difference);
        }
        else
        if (gameObject.name == "Timer")
        {
            difference = (Screen.width / 7f) / 100f;

            GetComponent<GUIText>().fontSize = (int)(18 * difference);
        }
        else if (gameObject.name == "Text")
        {
            difference = (Screen.width / 4f) / 100f;

            GetComponent<GUIText>().fontSize = (int)(18 * difference);
        }
        else if (gameObject.name == "TextSmall")
        {
            difference = (Screen.width / 5f) / 100f;

            GetComponent<GUIText>().fontSize = (int)(18 * difference);
        }
        else if (gameObject.name == "TotalCoins")
        {
            difference = (Screen.width / 6f) / 100f;

            GetComponent<GUIText>().fontSize = (int)(18 * difference);
        }
        else
        {
            difference = (Screen.width / 4f) / 100f;

            GetComponent<GUIText>().fontSize = (int)(18 * difference);
        }       
	
	}
}
