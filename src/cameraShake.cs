using UnityEngine;

/// <summary>
/// Shakes the camera it sits on while shakeDuration lasts, then puts it back and disables itself.
/// playerControl enables it and sets both values on a hurdle hit.
/// </summary>
public class cameraShake : MonoBehaviour 
{
	public float shakeAmount;
	public float shakeDuration;

	private Vector3 originalPos;

	void Awake()
	{
		// Taken before any shake, since the script is enabled only when one starts.
		originalPos = transform.localPosition;
	}
	
	// Update is called once per frame
	void Update () 
	{
		if (shakeDuration > 0) 
		{
			transform.localPosition = originalPos + Random.insideUnitSphere * shakeAmount;
			shakeDuration -= Time.deltaTime;
		}
		else
		{
			shakeDuration = 0;
			transform.localPosition = originalPos;
			enabled = false;
		}
	}
}
