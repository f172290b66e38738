// Stand-in for UnityEngine.Application of the Unity engine, which is not rebuilt here: a phone's
// run of the game, with no scene files and no browser.
using System;
using System.IO;

namespace UnityEngine
{
    public static class Application
    {
        public static string loadedLevelName { get; internal set; } = "";
        public static bool isEditor => false;
        public static string persistentDataPath => Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "persistentDataPath")).FullName;

        /// <summary>At the end of the frame the scene's objects go and the level's name is the new one.</summary>
        public static void LoadLevel(string name)
        {
            Host.levelToLoad = name;
        }

        public static void Quit()
        {
            Host.QuitAsked = true;
        }

        /// <summary>Printed and kept in Host.OpenedUrls.</summary>
        public static void OpenURL(string url)
        {
            Console.WriteLine("OpenURL " + url);
            Host.OpenedUrls.Add(url);
        }
    }
}
