// Stand-in for UnityEngine.Animator of the Unity engine, which is not rebuilt here: no animation,
// only the state last asked for.
namespace UnityEngine
{
    public class Animator : Behaviour
    {
        /// <summary>Not the engine's API: the state that Play last asked for, for the host to read.</summary>
        public string playedState { get; private set; }

        public void Play(string stateName)
        {
            playedState = stateName;
        }
    }
}
