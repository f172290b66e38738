// Stand-in for UnityEngine.SocialPlatforms of the Unity engine, which is not rebuilt here: the
// scripts name the namespace and call nothing in it.
namespace UnityEngine.SocialPlatforms
{
    public interface ISocialPlatform
    {
    }
}
