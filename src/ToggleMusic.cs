/*
 * Switches music on and off: each click flips the flag, and every frame the toggle is tinted white
 * or red and the volume of the object named "MMMusic(Clone)" moves 0.005 toward 0.75 or toward 0.
 */
using System;
using UnityEngine;

[Serializable]
public class ToggleMusic : MonoBehaviour
{
	public bool music;

	public ToggleMusic()
	{
		music = true;
	}

	public void OnClick()
	{
		print("yes");
		music = !music;
	}

	public void Update()
	{
		if (music)
		{
			renderer.material.color = Color.white;
			if (GameObject.Find("MMMusic(Clone)").audio.volume < 0.75f)
			{
				// Steps are counted per frame, not per second, so from 0 it takes 140 frames to
				// reach 0.7, where the volume jumps to 0.75.
				GameObject.Find("MMMusic(Clone)").audio.volume += 0.005f;
				if (GameObject.Find("MMMusic(Clone)").audio.volume >= 0.7f)
				{
					GameObject.Find("MMMusic(Clone)").audio.volume = 0.75f;
					return;
				}
				return;
			}
		}
		if (!music)
		{
			renderer.material.color = Color.red;
			if (GameObject.Find("MMMusic(Clone)").audio.volume > 0f)
			{
				GameObject.Find("MMMusic(Clone)").audio.volume -= 0.005f;
				if (GameObject.Find("MMMusic(Clone)").audio.volume <= 0.05f)
				{
					GameObject.Find("MMMusic(Clone)").audio.volume = 0f;
				}
			}
		}
	}
}
