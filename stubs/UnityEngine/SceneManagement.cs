// Stand-in for the Unity engine's UnityEngine.SceneManagement: LoadScene changes the loaded level
// at the end of the frame, as Application.LoadLevel does.
namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		public static void LoadScene(string sceneName) { Application.LoadLevel(sceneName); }
	}
}
