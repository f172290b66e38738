/*
 * Captures the screen as a PNG and saves it under the app's persistent data path. Outside the
 * editor, it hands the file and the message text to Android through an ACTION_SEND intent.
 * ButtonShare hides the listed buttons and the share button so they stay out of the shot, then
 * starts ShareScreenshot, which restores them when done. isProcessing keeps a second capture from
 * starting while one runs.
 */
using UnityEngine;
using System.Collections;
//we need this using to use ui tools, like Button or Text
using UnityEngine.UI;
using System.IO;

public class MultipleSharing : MonoBehaviour {

	bool isProcessing = false;
	public Image buttonShare;
	public string mensaje;
	public GameObject[] Buttons;
	public Sprite ButtonImage, ShareButtonImage;
	private Color Colour;

	public void ButtonShare()
	{
		// Each entry needs an Image and a first child with a Text component. Alpha 0 hides the
		// image without deactivating the object.
		for(int i=0;i<Buttons.Length;i++)
		{
			Colour = Buttons[i].gameObject.GetComponent<Image>().color;
			Colour.a = 0.0f;
			Buttons[i].gameObject.GetComponent<Image>().color = Colour;
			Buttons[i].transform.GetChild(0).GetComponent<Text>().enabled=false;
		}
		buttonShare.enabled = false;
		if(!isProcessing)
		{
			StartCoroutine(ShareScreenshot());
		}
	}

	public IEnumerator ShareScreenshot()
	{
		isProcessing = true;
		// Waits until the frame has finished rendering, so ReadPixels copies the completed screen.
		yield return new WaitForEndOfFrame();

		// Full-screen RGB24 with mipmaps; a new texture is made per share and destroyed once encoded.
		Texture2D screenTexture = new Texture2D(Screen.width,Screen.height,TextureFormat.RGB24,true);
		screenTexture.ReadPixels(new Rect(0,0,Screen.width,Screen.height),0,0);
		screenTexture.Apply();

		byte[] dataToSave = screenTexture.EncodeToPNG();
		Destroy(screenTexture);

		// The file is named by local time to the second, so two shares within the same second
		// write the same file.
		string destination = Path.Combine(Application.persistentDataPath,System.DateTime.Now.ToString("yyyy-MM-dd-HHmmss")+".png");
		File.WriteAllBytes(destination,dataToSave);

		if(!Application.isEditor)
		{
			AndroidJavaClass intentClass = new AndroidJavaClass("android.content.Intent");
			AndroidJavaObject intentObject = new AndroidJavaObject("android.content.Intent");
			intentObject.Call<AndroidJavaObject>("setAction",intentClass.GetStatic<string>("ACTION_SEND"));
			AndroidJavaClass uriClass = new AndroidJavaClass("android.net.Uri");
			AndroidJavaObject uriObject = uriClass.CallStatic<AndroidJavaObject>("parse","file://" + destination);
			intentObject.Call<AndroidJavaObject>("putExtra",intentClass.GetStatic<string>("EXTRA_STREAM"),uriObject);
			intentObject.Call<AndroidJavaObject>("setType","text/plain");
			intentObject.Call<AndroidJavaObject>("putExtra",intentClass.GetStatic<string>("EXTRA_TEXT"),string.Empty + mensaje);
			intentObject.Call<AndroidJavaObject>("putExtra",intentClass.GetStatic<string>("EXTRA_SUBJECT"),"SUBJECT");
			// This second setType replaces the text/plain type set before it.
			intentObject.Call<AndroidJavaObject>("setType","image/jpeg");
			AndroidJavaClass unity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
			AndroidJavaObject currentActivity = unity.GetStatic<AndroidJavaObject>("currentActivity");

			currentActivity.Call("startActivity", intentObject);
		}

		// Also runs on the editor path, so the UI comes back once the file is written.
		isProcessing = false;
		buttonShare.enabled = true;
		for(int i=0;i<Buttons.Length;i++)
		{
			Colour = Buttons[i].gameObject.GetComponent<Image>().color;
			Colour.a = 1.0f;
			Buttons[i].gameObject.GetComponent<Image>().color = Colour;
			Buttons[i].transform.GetChild(0).GetComponent<Text>().enabled=true;
		}
	}


}
