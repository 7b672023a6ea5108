/*
 * Caps the frame rate at 30 on the iPhone player or on any device whose model name contains
 * "iPad". At start it initialises interstitial and rewarded ads through the advertising singleton
 * and hides the banner.
 */
using UnityEngine;
using Advertise;

public class GameMgr : MonoBehaviour {
	
	// Use this for initialization
	void Awake()
    {
        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            Application.targetFrameRate = 30;
        }
        if (SystemInfo.deviceModel.Contains("iPad"))
        {
            Application.targetFrameRate = 30;
        }
	}
	void Start () 
	{
        AdvertiseManager.getInstance.Initialize_interstitial_Ad();
        AdvertiseManager.getInstance.Initialize_Reward_AD();
        AdvertiseManager.getInstance.HideBannerAdvertise();
    }
	// Update is called once per frame
	void Update () 
	{
	
	}
}
