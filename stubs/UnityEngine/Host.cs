// Not the engine's API: the host loop of the engine stand-in, through which the example, the tests
// and a person trying the game play the engine's part. It keeps the scene, sends the scripts their
// messages frame by frame in the engine's order, and sets the input, the screen and what is seen.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.Advertisements;

namespace UnityEngine
{
    public static class Host
    {
        internal class Call
        {
            public MonoBehaviour target;
            public string method;
            public float due;
        }

        internal class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator body;
            public object wait;
            public float due;
            public int frame;
        }

        internal static readonly List<GameObject> scene = new List<GameObject>();
        internal static readonly List<Object> destroyed = new List<Object>();
        internal static readonly List<Call> invokes = new List<Call>();
        internal static readonly List<Routine> routines = new List<Routine>();
        internal static string levelToLoad;
        internal static float time;
        static int frame;

        /// <summary>The unscaled length of a frame in seconds.</summary>
        public static float FrameLength = 1f / 60;
        public static readonly List<string> OpenedUrls = new List<string>();
        public static bool QuitAsked;

        /// <summary>A new run of the game on an empty scene of that name: settings, time, frame length, input, screen and ads as at launch.</summary>
        public static void Reset(string levelName)
        {
            Load(levelName);
            destroyed.Clear();
            time = 0;
            FrameLength = 1f / 60;
            Time.timeScale = 1;
            PlayerPrefs.DeleteAll();
            OpenedUrls.Clear();
            QuitAsked = false;
            Input.pressed = Input.held = Input.released = false;
            Input.key = null;
            SetScreen(800, 480);
            AndroidJavaObject.statics.Clear();
            AdSlot.ResetAll();
        }

        public static void SetScreen(int width, int height)
        {
            Screen.width = width;
            Screen.height = height;
        }

        /// <summary>Mouse button 0 goes down at the point in the next frame and stays held.</summary>
        public static void Press(float x, float y)
        {
            Input.mousePosition = new Vector3(x, y, 0);
            Input.pressed = Input.held = true;
        }

        /// <summary>Mouse button 0 comes up in the next frame.</summary>
        public static void Release()
        {
            Input.held = false;
            Input.released = true;
        }

        /// <summary>A tap: a frame with the button down, then one with it up.</summary>
        public static void Click(float x, float y)
        {
            Press(x, y);
            Frame();
            Release();
            Frame();
        }

        /// <summary>The key is down in the next frame.</summary>
        public static void Key(string name)
        {
            Input.key = name;
        }

        /// <summary>A camera starts or stops seeing the renderer, which tells its object's scripts.</summary>
        public static void SetVisible(Renderer renderer, bool visible)
        {
            if (renderer.isVisible != visible)
            {
                renderer.isVisible = visible;
                renderer.SendMessage(visible ? "OnBecameVisible" : "OnBecameInvisible");
            }
        }

        public static void Run(float seconds)
        {
            for (int i = (int)Math.Round(seconds / FrameLength); i > 0; i--)
            {
                Frame();
            }
        }

        /// <summary>
        /// One frame: Awake, Start, Update, the due Invokes and coroutines, OnGUI, the coroutines that
        /// wait for the end of the frame, then Destroy and LoadLevel.
        /// </summary>
        public static void Frame()
        {
            frame++;
            time += Time.deltaTime;
            ForEachScript(s => !s.awoken, s => { s.awoken = true; Send(s, "Awake"); });
            ForEachScript(s => s.awoken && s.enabled && !s.started, s => { s.started = true; Send(s, "Start"); });
            ForEachScript(s => s.enabled && s.started, s => Send(s, "Update"));
            foreach (var call in invokes.Where(c => c.due <= time).OrderBy(c => c.due).ToList())
            {
                if (invokes.Remove(call))
                {
                    Send(call.target, call.method);
                }
            }
            Resume(r => r.wait is WaitForSeconds ? r.due <= time : r.wait == null && r.frame < frame);
            ForEachScript(s => s.enabled && s.started, s => Send(s, "OnGUI"));
            Resume(r => r.wait is WaitForEndOfFrame);
            foreach (var gone in destroyed.ToArray())
            {
                Remove(gone);
            }
            destroyed.Clear();
            if (levelToLoad != null)
            {
                Load(levelToLoad);
            }
            Input.pressed = Input.released = false;
            Input.key = null;
        }

        /// <summary>The scene's objects go, with their Invokes and coroutines, and the level's name is the new one.</summary>
        static void Load(string levelName)
        {
            scene.Clear();
            invokes.Clear();
            routines.Clear();
            Application.loadedLevelName = levelName;
            levelToLoad = null;
        }

        static void ForEachScript(Func<MonoBehaviour, bool> when, Action<MonoBehaviour> message)
        {
            foreach (var gameObject in scene.ToArray())
            {
                foreach (var component in gameObject.components.ToArray())
                {
                    if (component is MonoBehaviour script && gameObject.activeInHierarchy && gameObject.components.Contains(script) && when(script))
                    {
                        message(script);
                    }
                }
            }
        }

        /// <summary>Calls a script's method by name; an exception is printed and the frame goes on.</summary>
        internal static object Send(Component target, string methodName, object value = null)
        {
            var method = target is MonoBehaviour ? target.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic) : null;
            if (method == null)
            {
                return null;
            }
            try
            {
                return method.Invoke(target, method.GetParameters().Length == 0 ? null : new[] { value });
            }
            catch (TargetInvocationException e)
            {
                Console.WriteLine(e.InnerException);
                return null;
            }
        }

        internal static void Step(Routine routine)
        {
            routines.Remove(routine);
            try
            {
                if (!routine.body.MoveNext())
                {
                    return;
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
                return;
            }
            routine.wait = routine.body.Current;
            routine.frame = frame;
            routine.due = time + ((routine.wait as WaitForSeconds)?.seconds ?? 0);
            routines.Add(routine);
        }

        static void Resume(Func<Routine, bool> ready)
        {
            foreach (var routine in routines.ToArray())
            {
                if (routines.Contains(routine) && ready(routine))
                {
                    Step(routine);
                }
            }
        }

        static void Remove(Object gone)
        {
            if (gone is Component component)
            {
                component.gameObject.components.Remove(component);
                invokes.RemoveAll(c => c.target == component);
                routines.RemoveAll(r => r.owner == component);
                return;
            }
            if (!(gone is GameObject gameObject))
            {
                return;
            }
            foreach (Transform child in gameObject.transform)
            {
                Remove(child.gameObject);
            }
            gameObject.transform.parent = null;
            scene.Remove(gameObject);
            invokes.RemoveAll(c => c.target.gameObject == gameObject);
            routines.RemoveAll(r => r.owner.gameObject == gameObject);
        }
    }
}
