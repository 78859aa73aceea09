/*
 * Makes the renderer blink: it is hidden once counter reaches 3 and shown again at 3.05, about
 * 0.05 seconds later, and counter is then reset to a random value from 0 to 2.8.
 */
using System;
using UnityEngine;

[Serializable]
public class TrapEffect : MonoBehaviour
{
	public float counter;

	public TrapEffect()
	{
		counter = UnityEngine.Random.Range(0f, 2.5f);
	}

	public void Update()
	{
		counter += 1 * Time.deltaTime;
		if (counter >= 3f)
		{
			renderer.enabled = false;
		}
		if (counter >= 3.05f)
		{
			renderer.enabled = true;
			counter = UnityEngine.Random.Range(0f, 2.8f);
		}
	}
}
