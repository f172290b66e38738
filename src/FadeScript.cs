/*
 * Fades a full-screen texture in over the GUI and, once it is mostly opaque, switches the scene to
 * its game-over state and shows an ad once. FuelBarScript enables this component when the fuel bar
 * empties. The object's tag decides which UI is hidden.
 */
using UnityEngine;
using UnityEngine.UI;

public class FadeScript : MonoBehaviour {

    public Texture2D fadeTexture;
    float fadeSpeed =0.3f;

    int  drawDepth=-1000;		
    float alpha;				
    int fadeDir =-1;
    bool OnlyOnce = true;
    public GameObject Complete;
    public GameObject GameOver;
    public GameObject Level;
    public GameObject Map;
    public GameObject TextForGameOver;
    void Awake()
    {
        if (Map == null)
        {
            // Used only when Map is left unassigned in the inspector. The Terrain branch never
            // uses Map, but the other branch needs it.
            Map = GameObject.Find("Map");          
        }
        
    }
    void OnGUI()
    {
        if (alpha >= 0.7)
        {
            if(gameObject.tag=="Terrain")
            {
                if (OnlyOnce)
                {
                    // A video ad is preferred and an interstitial is the fallback. OnlyOnce is
                    // cleared only when one of them was actually shown.
                    if (Heyzap.HZVideoAd.IsAvailable())
                    {
                        Heyzap.HZVideoAd.Show();
                        OnlyOnce = false;
                    }
                    else if (Heyzap.HZInterstitialAd.IsAvailable())
                    {
                        Heyzap.HZInterstitialAd.Show();
                        OnlyOnce = false;
                    }
                }
                Complete.SetActive(false);
                GameOver.SetActive(true);
                Level.SetActive(false);
            }
            else
            {
               if (OnlyOnce)
                {
                    ButtonScript.ShowStartApp = false;
                   
                    if (Heyzap.HZVideoAd.IsAvailable())
                    {
                        Heyzap.HZVideoAd.Show();
                        OnlyOnce = false;
                    }
                    else if (Heyzap.HZInterstitialAd.IsAvailable())
                    {
                        Heyzap.HZInterstitialAd.Show();
                        OnlyOnce = false;
                    }
                }
                // Every branch of this chain activates TextForGameOver, so the result is the same
                // whatever the name or tag.
                if (gameObject.name == "FillImage")
                {

                    TextForGameOver.SetActive(true);
                }
                else if ((gameObject.name == "CheckingChingchiOnTheGroundOrNot") || (gameObject.name == "ChingchiToOnTheGround"))
                {

                    TextForGameOver.SetActive(true);

                }
                else if (gameObject.tag == "Water")
                {
                    TextForGameOver.SetActive(true);
                }
                else if(gameObject.tag=="Player")
                {
                    TextForGameOver.SetActive(true);
                }
                else if(gameObject.name=="TouchToFill")
                {
                    TextForGameOver.SetActive(true);
                }
                else
                {
                    TextForGameOver.SetActive(true);
                }
                Map.gameObject.SetActive(false);
                Complete.SetActive(false);
                GameOver.SetActive(true);
                Level.SetActive(false);
                Radio.Instance.gameObject.SetActive(false);               
            }
            // Deactivating this object stops further OnGUI calls, so the game-over switch runs
            // once. The fade texture is still drawn for the rest of this call.
            gameObject.SetActive(false);
        }
        // fadeDir is -1, so alpha rises by 0.3 per second of frame time. At 60 fps one call adds
        // 0.005, so about 140 calls reach 0.7. OnGUI can run several times per frame and each call
        // adds the full step, so the fade may finish sooner in real time.
        alpha -= (fadeDir * fadeSpeed) * Time.deltaTime;
        alpha = Mathf.Clamp01(alpha);
        Color tempcolor = GUI.color;
        tempcolor.a = alpha;
        GUI.color = tempcolor;
        GUI.depth = drawDepth;
        GUI.DrawTexture(new Rect(0, 0,Screen.width,  Screen.height), fadeTexture);

    }
}
