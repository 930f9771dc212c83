// Stand-in for the Unity engine's scene loading (UnityEngine.SceneManagement). Written from what the
// scripts in src/ call; the host registers the scenes in build order with Engine.Add_Scene.
namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public int buildIndex;
		public string name;
	}

	public class AsyncOperation
	{
		public bool isDone { get; internal set; }
	}

	public static class SceneManager
	{
		/// <summary>Loads at the end of the frame; a load asked for by a tap is finished by the host.</summary>
		public static void LoadScene (string sceneName)
		{
			Engine.Ask_Load (Engine.Scene_By_Name (sceneName), false);
		}

		public static void LoadScene (int sceneBuildIndex)
		{
			Engine.Ask_Load (sceneBuildIndex, false);
		}

		/// <summary>Loads at the end of the next frame; isDone turns true once loaded.</summary>
		public static AsyncOperation LoadSceneAsync (string sceneName)
		{
			return Engine.Ask_Load (Engine.Scene_By_Name (sceneName), true);
		}

		public static Scene GetActiveScene ()
		{
			return new Scene { buildIndex = Engine.Scene_Index, name = Engine.Scene_Name };
		}
	}
}
