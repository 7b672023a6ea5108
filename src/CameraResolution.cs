using UnityEngine;

public class CameraResolution : MonoBehaviour {

	public Camera ddcamera;

	// Use this for initialization
	
	void Awake()
	{
		// size = height × 1024 / 576 / width. Both 1920×1080 and 1280×720 give 1.0, while 1024×768
		// gives about 1.33, so taller screens see more vertically.
		ddcamera.orthographicSize = Screen.height * 1024f / 576f / Screen.width;
	}

	// Update is called once per frame
	void Update () {
	}
}
