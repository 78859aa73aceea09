using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class collectdisappear : MonoBehaviour
{
	public collectdisappear()
	{
	}

	public IEnumerator OnTriggerEnter(Collider other)
	{
		// Only the object named "Ball" counts, matched by its rigidbody, and only while the pickup
		// is still shown.
		if (renderer.enabled && GameObject.Find("Ball").rigidbody == other.rigidbody)
		{
			audio.Play();
			// Hiding at once makes the pickup vanish. Destroy waits 0.365 s so the pickup sound
			// can play.
			renderer.enabled = false;
			PlayerPrefs.SetInt("Score", PlayerPrefs.GetInt("Score") + 50);
			yield return new WaitForSeconds(0.365f);
			Destroy(gameObject);
		}
	}
}
