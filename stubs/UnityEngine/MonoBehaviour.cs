// Stand-in for UnityEngine.MonoBehaviour of the Unity engine, which is not rebuilt here: the base
// of the game's scripts, whose messages Host sends.
using System;
using System.Collections;

namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        public static void print(object message)
        {
            Console.WriteLine(message);
        }

        /// <summary>Calls the method after that many seconds of scaled time, even on a deactivated object.</summary>
        public void Invoke(string methodName, float time)
        {
            Host.invokes.Add(new Host.Call { target = this, method = methodName, due = Host.time + time });
        }

        public void CancelInvoke(string methodName)
        {
            Host.invokes.RemoveAll(c => c.target == this && c.method == methodName);
        }

        public void StartCoroutine(string methodName)
        {
            StartCoroutine((IEnumerator)Host.Send(this, methodName, null));
        }

        /// <summary>Runs the routine up to its first yield now, and on from there as it asks.</summary>
        public void StartCoroutine(IEnumerator routine)
        {
            Host.Step(new Host.Routine { owner = this, body = routine });
        }

        internal override Component CopyTo(GameObject owner)
        {
            var copy = (MonoBehaviour)base.CopyTo(owner);
            copy.awoken = copy.started = false;
            return copy;
        }
    }
}
