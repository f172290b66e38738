using System;
using System.IO;
using UnityEngine;
using Xunit;

// The scripts and the engine keep static state, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Builds the bits of scene that the tests play, as the game's scenes hold the scripts.</summary>
static class Scene
{
    /// <summary>A new run of the game on an empty scene, with the game's settings as at launch.</summary>
    public static void New(string level = "Level")
    {
        Host.Reset(level);
        MenuButtons.Music1 = MenuButtons.Sound = MenuButtons.AutoFireFunctionality = true;
        MenuButtons.NextButtonIsPressed = false;
        ChangeControl.ResumeButton = false;
        RCCUIController.GasOrReversing = false;
        FuelBarScript.FillFuel = false;
    }

    /// <summary>A GUITexture button 40 by 20 pixels with its corner at (x, y).</summary>
    public static GameObject Button(string name, float x, float y = 0)
    {
        var button = new GameObject(name);
        button.AddComponent<GUITexture>().pixelInset = new Rect(x, y, 40, 20);
        return button;
    }

    public static MenuButtons Menu(string name, float x, float y = 0)
    {
        return Button(name, x, y).AddComponent<MenuButtons>();
    }

    /// <summary>A player's tap in the middle of the button.</summary>
    public static void Click(GameObject button)
    {
        var rect = button.GetComponent<GUITexture>().pixelInset;
        Host.Click(rect.x + 20, rect.y + 10);
    }

    /// <summary>The SoundEffectsHelper that the buttons click through; its AudioSource tells whether it clicked.</summary>
    public static AudioSource ClickSound()
    {
        var helper = new GameObject("SoundEffectsHelper");
        helper.AddComponent<SoundEffectsHelper>();
        return helper.AddComponent<AudioSource>();
    }

    public static GameObject Child(GameObject parent, string name)
    {
        var child = new GameObject(name);
        child.transform.parent = parent.transform;
        return child;
    }

    /// <summary>What the scripts print while the action runs.</summary>
    public static string Printed(Action action)
    {
        var console = Console.Out;
        var printed = new StringWriter();
        Console.SetOut(printed);
        try
        {
            action();
        }
        finally
        {
            Console.SetOut(console);
        }
        return printed.ToString();
    }
}
