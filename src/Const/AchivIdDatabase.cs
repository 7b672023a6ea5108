using System.Collections.Generic;

namespace Assets.Scripts.Const
{
	/// <summary>
	/// The platform's achievement ids, "achv" and a number, by kind and goal. Click_Ani gives
	/// achv1, achv2 and achv3 the unlocks of Time 30, Time 50 and Balloon 100.
	/// </summary>
	public class AchivIdDatabase
	{
		static Dictionary<string, string> ids = new Dictionary<string, string>
		{
			{ "Time30", "achv1" }, { "Time50", "achv2" }, { "Balloon100", "achv3" },
			{ "Time120", "achv4" }, { "Time150", "achv5" },
			{ "Play30", "achv6" }, { "Play60", "achv7" }, { "Play100", "achv8" },
			{ "Gold500", "achv9" }, { "Gold1000", "achv10" },
			{ "Balloon30", "achv11" }, { "Balloon60", "achv12" },
			{ "Indian30", "achv13" }, { "Indian60", "achv14" }, { "Indian100", "achv15" },
			{ "Theif30", "achv16" }, { "Theif60", "achv17" }, { "Theif100", "achv18" },
			{ "Share30", "achv19" }, { "Share60", "achv20" },
		};

		public static string GetAchiveID(string kind, int goal)
		{
			return ids[kind + goal];
		}
	}
}
