using UnityEngine;

/// <summary>
/// Jitters the camera around its rest position while shake is above 0; shake runs down with time
/// and the camera then sits back at originalPos.
/// </summary>
public class CameraShake : MonoBehaviour {

	public Transform camTransform;
	public Vector3 originalPos;
	public float shake = 0f;

	const float shakeAmount = 0.7f;
	const float decreaseFactor = 1.0f;

	void Awake()
	{
		if (camTransform == null) {
			camTransform = transform;
		}
	}

	void Update()
	{
		if (shake > 0) {
			camTransform.localPosition = originalPos + new Vector3(Random.Range(-1f, 1f), Random.Range(-1f, 1f), 0f) * shakeAmount;
			shake -= Time.deltaTime * decreaseFactor;
			if (shake <= 0) {
				shake = 0f;
				camTransform.localPosition = originalPos;
			}
		}
	}
}
