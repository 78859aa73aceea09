/*
 * Flashes an effect when something enters its trigger and fades it out after the object leaves.
 * With fade at 2, alpha drops by 1 per second until it is under 0.1, and then the renderer is
 * hidden. With fade at 1, alpha rises by 2 per second until it reaches 1.
 */
using System;
using UnityEngine;

[Serializable]
public class landingeffect : MonoBehaviour
{
	public int fade;

	public float alpha;

	public bool play;

	public landingeffect()
	{
		fade = 0;
		alpha = 0f;
		play = false;
	}

	public void OnTriggerEnter(Collider other)
	{
		// Each entry shows the effect fully opaque, stops a running fade-out and replays the sound.
		renderer.enabled = true;
		alpha = 1;
		fade = 0;
		audio.Play();
	}

	public void OnTriggerExit(Collider other)
	{
		if (fade != 2)
		{
			fade = 2;
			play = false;
		}
	}

	public void Update()
	{
		// Alpha is applied before it changes, so each frame shows the previous frame's value.
		Color color = renderer.material.color;
		color.a = alpha;
		renderer.material.color = color;
		if (fade == 2)
		{
			alpha -= 1 * Time.deltaTime;
			if (alpha < 0.1f)
			{
				alpha = 0;
				renderer.enabled = false;
				fade = 0;
			}
		}
		if (fade != 1)
		{
			return;
		}
		renderer.enabled = true;
		alpha += 2 * Time.deltaTime;
		if (alpha > 0.9f)
		{
			alpha = 1;
			fade = 0;
		}
	}
}
