// Stand-in for the ad service's AdvertiseManager. Not an ad service: loading a reward ad sets
// isRewardLoad; ShowRewardAdvertise plays it to the end (at the end of the frame) and then invokes
// realAction; banner and interstitial calls are recorded for the host to read.
using System.Collections.Generic;

namespace Advertise
{
	public class AdvertiseManager
	{
		static AdvertiseManager instance;
		public static AdvertiseManager getInstance { get { return instance ?? (instance = new AdvertiseManager()); } }

		/// <summary>What the game asked of the ad service, by method name, in order.</summary>
		public readonly List<string> calls = new List<string>();
		public bool isRewardLoad;
		public event System.Action realAction;

		public void Initialize_interstitial_Ad() { calls.Add("Initialize_interstitial_Ad"); }
		public void Initialize_Reward_AD() { calls.Add("Initialize_Reward_AD"); isRewardLoad = true; }
		public void ShowBannerAdvertise() { calls.Add("ShowBannerAdvertise"); }
		public void HideBannerAdvertise() { calls.Add("HideBannerAdvertise"); }
		public void ShowInterstitialAdvertise() { calls.Add("ShowInterstitialAdvertise"); }

		public void ShowRewardAdvertise()
		{
			calls.Add("ShowRewardAdvertise");
			UnityEngine.Host.Later(() => { if (realAction != null) realAction(); });
		}

		internal static void Reset() { instance = null; }
	}
}
