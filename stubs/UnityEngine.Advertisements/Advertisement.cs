// Stand-in for Unity Ads (UnityEngine.Advertisements): src only imports the namespace (ads go
// through EasyAds), so nothing here is ever initialized or shown.
namespace UnityEngine.Advertisements
{
    public static class Advertisement { }
}
