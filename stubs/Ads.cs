// Stand-in for the two ad plug-ins, which the scripts only name in `using`: ad services are not rebuilt.
namespace UnityEngine.Advertisements { }
namespace GoogleMobileAds.Api { }
