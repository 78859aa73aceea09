/*
 * Draws the in-game HUD with IMGUI: lives, score, a level clock, a time bonus, control hints and
 * the current music track name. Start waits three seconds, then sets start and turns on physics
 * for the cube and the ball. Both the clock and the bonus therefore count from three seconds after
 * the level loads. Update toggles full screen on F, and OnGUI redraws everything on each GUI
 * event.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class gui : MonoBehaviour
{
	public int start;

	public Transform cube;

	public Transform ball;

	public Texture ltexture;

	public Texture ttexture;

	public Texture tscore;

	public Texture tmusic;

	public Texture fbutton;

	public Texture ficon;

	public Texture micon;

	public Texture texit;

	public Texture bcamera;

	public Texture tcamera;

	public Texture ebutton;

	public Texture mbutton;

	public Texture larrow;

	public Texture rarrow;

	public Texture mouse;

	public GUIStyle BigFontL;

	public GUIStyle BigFontR;

	public GUIStyle SmallFontR;

	public GUIStyle BigFontC;

	public gui()
	{
		start = 0;
	}

	/// <summary>
	/// Until this wait ends, the cube stays kinematic, the ball has no gravity and the clock shows
	/// 00:00.0.
	/// </summary>
	public IEnumerator Start()
	{
		yield return new WaitForSeconds(3);
		start = 1;
		cube.rigidbody.isKinematic = false;
		ball.rigidbody.useGravity = true;
	}

	public void Update()
	{
		if (Input.GetKeyUp(KeyCode.F))
		{
			Screen.fullScreen = !Screen.fullScreen;
		}
	}

	public void OnGUI()
	{
		bool started = start == 1;
		float minutes;
		if (started)
		{
			// Subtracting an extra 29.999 seconds makes Round act like a floor on elapsed minutes.
			// At 62.99 seconds after load, the elapsed 59.99 gives 0 minutes. At 63 seconds it
			// gives 1 minute and 0 seconds.
			minutes = Mathf.Round((Time.timeSinceLevelLoad - 29.999f - 3f) / 60f);
		}
		else
		{
			minutes = 0f;
		}
		float seconds;
		if (started)
		{
			seconds = Time.timeSinceLevelLoad - 3f - 60f * minutes;
		}
		else
		{
			seconds = 0f;
		}
		GUI.DrawTexture(new Rect(10, 14, 32, 32), ltexture);
		// Lives are clamped to 0 through 30 and shown with two digits, so a negative count shows
		// as 00.
		GUI.Label(new Rect(64, 16, 64, 24), Mathf.Clamp(PlayerPrefs.GetInt("Lives"), 0, 30).ToString("00"), BigFontL);
		GUI.DrawTexture(new Rect(Screen.width / 2 - 110, 0, 56, 56), tscore);
		GUI.Label(new Rect(Screen.width / 2 - 32, 16, 64, 24), PlayerPrefs.GetInt("Score").ToString("0000000"), BigFontC);
		GUI.DrawTexture(new Rect(Screen.width - 10 - 52, 6, 64, 64), ttexture);
		GUI.Label(new Rect(Screen.width - 128, 16, 64, 24), minutes.ToString("00") + ":" + seconds.ToString("00.0"), BigFontR);
		// The bonus base falls by one per second, from 180 at three seconds after load to 0 at
		// 183, and is multiplied by the scene index minus 3. At 33 seconds in scene 5 it reads 150
		// × 2 = 300.
		GUI.Label(new Rect(Screen.width - 128, 32, 64, 24), "Bonus: +" + (Mathf.Clamp(183 - Time.timeSinceLevelLoad, 0, 180) * (Application.loadedLevel - 3)).ToString("0"), SmallFontR);
		GUI.DrawTexture(new Rect(Screen.width - 42, Screen.height / 2 - 32, 32, 32), bcamera);
		GUI.DrawTexture(new Rect(Screen.width - 96, Screen.height / 2 - 32, 32, 32), tcamera);
		GUI.DrawTexture(new Rect(Screen.width - 42, Screen.height / 2 + 96, 32, 32), mbutton);
		GUI.DrawTexture(new Rect(Screen.width - 96, Screen.height / 2 + 96, 32, 32), tmusic);
		GUI.DrawTexture(new Rect(Screen.width - 42, Screen.height / 2 - 96, 32, 32), ebutton);
		GUI.DrawTexture(new Rect(Screen.width - 96, Screen.height / 2 - 96, 32, 32), texit);
		GUI.DrawTexture(new Rect(Screen.width - 42, Screen.height / 2 + 32, 32, 32), fbutton);
		// The icon beside the fullscreen hint follows the current mode: ficon when windowed, micon
		// when full screen.
		if (!Screen.fullScreen)
		{
			GUI.DrawTexture(new Rect(Screen.width - 96, Screen.height / 2 + 32, 32, 32), ficon);
		}
		else
		{
			GUI.DrawTexture(new Rect(Screen.width - 96, Screen.height / 2 + 32, 32, 32), micon);
		}
		GUI.DrawTexture(new Rect(10, Screen.height - 40, 32, 32), larrow);
		GUI.DrawTexture(new Rect(52, Screen.height - 40, 32, 32), rarrow);
		GUI.Label(new Rect(15, Screen.height - 64, 64, 24), "ROTATE", BigFontC);
		GUI.DrawTexture(new Rect(128, Screen.height - 40, 32, 32), mouse);
		GUI.Label(new Rect(113, Screen.height - 64, 64, 24), "TILT", BigFontC);
		// The object named "Music(Clone)" is looked up on every GUI event to show its clip name.
		string name = GameObject.Find("Music(Clone)").audio.clip.name;
		GUI.DrawTexture(new Rect(Screen.width - 32, Screen.height - 32, 24, 24), tmusic);
		GUI.Label(new Rect(Screen.width - 288, Screen.height - 32, 256, 24), name, SmallFontR);
	}
}
