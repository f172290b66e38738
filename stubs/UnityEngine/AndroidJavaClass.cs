// Stand-in for UnityEngine.AndroidJavaClass of the Unity engine, which is not rebuilt here: a Java
// class on the phone, whose statics AndroidJavaObject answers.
namespace UnityEngine
{
    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className)
        {
        }
    }
}
