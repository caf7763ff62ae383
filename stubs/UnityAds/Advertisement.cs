// Stand-in for the Unity Ads SDK that AdsManager's Unity Ads calls go through. Ad services are not
// rebuilt here: no network is reached, and each call writes a log line.
namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		public static void Initialize(string gameId)
		{
			MonoBehaviour.print("ads: unity ads set up " + gameId);
		}

		public static void Show()
		{
			MonoBehaviour.print("ads: unity ad shown");
		}
	}
}
