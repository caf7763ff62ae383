// Stand-in for the Unity engine: scene loading by name or build index. A load takes effect at the
// end of the frame (see Host).
namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public int buildIndex { get; internal set; }
	}

	public static class SceneManager
	{
		public static void LoadScene(string sceneName)
		{
			LoadScene(Host.SceneIndex(sceneName));
		}

		public static void LoadScene(int sceneBuildIndex)
		{
			Host.Load(sceneBuildIndex);
		}

		public static Scene GetActiveScene()
		{
			return new Scene { buildIndex = Host.scene };
		}
	}
}
