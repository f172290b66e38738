/*
 * Runs whole frames through Host and checks four groups of scripts by what they visibly do. The
 * share button hides the UI for one frame and hands a PNG file to an Android send intent. Lights
 * fade and remove themselves at a speed set in seconds, and an effect spawner replaces its clone
 * about every two seconds. Small per-frame helpers set text size, switch objects on or off, report
 * visibility and swap button textures. Each fact builds its objects, runs one Host.Frame so the
 * scripts start, then acts and runs more time before asserting.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>Sharing, lights and effects, and the small scene helpers.</summary>
public class HelperTests
{
    /// <summary>
    /// xUnit creates a new instance for every fact, so each fact begins with its own Scene.New
    /// call.
    /// </summary>
    public HelperTests()
    {
        Scene.New();
    }

    [Fact]
    public void SharingHidesTheButtonsAndSendsAPngOfTheScreen()
    {
        var button = new GameObject("Rate");
        var image = button.AddComponent<Image>();
        var label = Scene.Child(button, "Label").AddComponent<Text>();
        var sharing = new GameObject("Share").AddComponent<MultipleSharing>();
        sharing.buttonShare = sharing.gameObject.AddComponent<Image>();
        sharing.Buttons = new[] { button };
        Host.Frame();
        sharing.ButtonShare();
        // Right after the click, the button's alpha is 0 and both the label and the share button
        // are disabled. One frame later all three are back, so they stay hidden for exactly one
        // frame.
        Assert.False(image.color.a != 0 || label.enabled || sharing.buttonShare.enabled);
        Host.Frame();
        Assert.True(image.color.a == 1 && label.enabled && sharing.buttonShare.enabled);

        var activity = new AndroidJavaClass("com.unity3d.player.UnityPlayer").GetStatic<AndroidJavaObject>("currentActivity");
        var (method, args) = Assert.Single(activity.calls);
        Assert.Equal("startActivity", method);
        var intent = (AndroidJavaObject)args[0];
        var stream = intent.calls.Single(c => c.method == "putExtra" && (string)c.args[0] == "android.content.Intent.EXTRA_STREAM");
        var file = ((string)((AndroidJavaObject)stream.args[1]).arguments[0]).Substring("file://".Length);
        Assert.Equal(new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G' }, File.ReadAllBytes(file).Take(4));
        Assert.Contains(intent.calls, c => c.method == "setAction" && (string)c.args[0] == "android.content.Intent.ACTION_SEND");
    }

    [Fact]
    public void LightsFadeOutAndGoAndEffectsAreReplacedEachLoop()
    {
        new GameObject("Flash").AddComponent<Light>().gameObject.AddComponent<lightScript>();
        var glow = new GameObject("Glow").AddComponent<Light>();
        glow.gameObject.AddComponent<lightScriptLong>();
        Host.Frame();
        // Glow's intensity of 5 loses 0.075 in the first frame. Flash is gone within 0.4 s while
        // Glow outlasts it, and Glow is gone by about 1.2 s.
        Assert.Equal(5 - 0.075f, glow.intensity, 3);
        Host.Run(0.4f);
        Assert.Null(GameObject.Find("Flash"));
        Assert.NotNull(GameObject.Find("Glow"));
        Host.Run(0.8f);
        Assert.Null(GameObject.Find("Glow"));
        // The fade takes the same time at another frame rate.
        Host.FrameLength = 1f / 120;
        // At 120 frames per second this light still exists after 1 s and is gone by 1.2 s, the
        // same window as at the default frame length.
        new GameObject("Glow").AddComponent<Light>().gameObject.AddComponent<lightScriptLong>();
        Host.Run(1);
        Assert.NotNull(GameObject.Find("Glow"));
        Host.Run(0.2f);
        Assert.Null(GameObject.Find("Glow"));

        var loop = new GameObject("Exhaust").AddComponent<loopScript>();
        loop.chosenEffect = new GameObject("Smoke");
        loop.transform.position = new Vector3(1, 2, 3);
        Host.Frame();
        // Instantiate appends "(Clone)" to the name, so this finds the copy spawned in the first
        // frame at the spawner's position.
        var first = GameObject.Find("Smoke(Clone)");
        Assert.True(first.transform.position == new Vector3(1, 2, 3));
        Host.Run(1.9f);
        // The clone lasts 1.9 s more but has been replaced before 2.1 s, and a clone still exists
        // after the swap.
        Assert.Same(first, GameObject.Find("Smoke(Clone)"));
        Host.Run(0.2f);
        Assert.NotSame(first, GameObject.Find("Smoke(Clone)"));
        Assert.NotNull(GameObject.Find("Smoke(Clone)"));
    }

    [Fact]
    public void SmallHelpersSizeTextKeepTargetsOffRestartChildrenAndTellVisibility()
    {
        Host.SetScreen(1200, 900);
        // The expected font size for each text name at a 1200 by 900 screen, compared in this
        // order after the first frame.
        var sizes = new (string name, int size)[] { ("Loading Text", 27), ("LockText", 36), ("Timer", 30), ("Text", 54), ("TextSmall", 43), ("TotalCoins", 36), ("Score", 54) };
        var texts = sizes.Select(s => new GameObject(s.name).AddComponent<GUIText>()).ToArray();
        foreach (var text in texts)
        {
            text.gameObject.AddComponent<GUITextSize>();
        }
        var target = new GameObject("Target");
        new GameObject("Keeper").AddComponent<GameObjectAcitve>().DisableGameObj = target;
        var map = new GameObject("Map");
        var marker = Scene.Child(map, "Marker");
        marker.SetActive(false);
        map.AddComponent<EnableMap>();
        var model = new GameObject("Model");
        var renderer = model.AddComponent<Renderer>();
        model.AddComponent<ModelBecomeVisible>();
        // In one frame ModelBecomeVisible prints Lost! while its renderer is unseen, the keeper
        // turns Target off and EnableMap turns the inactive Marker child on.
        Assert.Equal("Lost!", Scene.Printed(Host.Frame).Trim());
        Assert.Equal(sizes.Select(s => s.size), texts.Select(t => t.fontSize));
        Assert.False(target.activeSelf);
        Assert.True(marker.activeSelf);
        // Target, switched back on, is off again after the next frame, so the keeper acts every
        // frame. A visible renderer changes the printed word to Found!
        target.SetActive(true);
        Host.SetVisible(renderer, true);
        Assert.Equal("Found!", Scene.Printed(Host.Frame).Trim());
        Assert.False(target.activeSelf);
    }

    [Fact]
    public void SteeringAndAutoTargetButtonsShowTheirTexture()
    {
        Texture normal = new Texture(), clicked = new Texture();
        var steering = Scene.Menu("Steering", 0);
        steering.SteeringAndButtonButton = true;
        var autoTarget = Scene.Menu("AutoTarget", 100);
        autoTarget.AutoTargetButton = true;
        foreach (var button in new[] { steering, autoTarget })
        {
            button.GetComponent<GUITexture>().texture = normal;
            button.ClickTexture = clicked;
        }
        // After the first frame, with no click, the auto-target button already shows its click
        // texture. The steering button swaps textures on each click.
        Host.Frame();
        Assert.Same(clicked, autoTarget.GetComponent<GUITexture>().texture);
        Scene.Click(steering.gameObject);
        Assert.Same(clicked, steering.GetComponent<GUITexture>().texture);
        Scene.Click(steering.gameObject);
        Assert.Same(normal, steering.GetComponent<GUITexture>().texture);
    }
}
