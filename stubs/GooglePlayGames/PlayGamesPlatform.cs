// Stand-in for the sign-in plugin's PlayGamesPlatform. Not the plugin: Activate is only recorded;
// signing in goes through the Social stand-in.
namespace GooglePlayGames
{
	public class PlayGamesPlatform
	{
		public static int activateCount;
		public static void Activate() { activateCount++; }
	}
}
