using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class Target : MonoBehaviour
{
	public Target()
	{
	}

	/// <summary>
	/// Labels start dimmed to 0.25 and brighten to full while targeted. p_music is skipped because
	/// ToggleMusic recolours it every frame.
	/// </summary>
	public void Start()
	{
		if (!transform.name.Equals("p_music"))
		{
			float a = 0.25f;
			Color c = transform.Find("Text").renderer.material.color;
			float x;
			c.a = x = a;
			Color y;
			transform.Find("Text").renderer.material.color = y = c;
		}
	}

	public void Targetted()
	{
		if (!transform.name.Equals("p_music"))
		{
			float a = 1f;
			Color c = transform.Find("Text").renderer.material.color;
			float num;
			c.a = num = a;
			Color color;
			transform.Find("Text").renderer.material.color = color = c;
		}
		// Under the same Level Accessed and Lives condition used in Untargetted, the restart label
		// stays at 0.025 even while targeted.
		if (transform.name.Equals("p_restart"))
		{
			if (PlayerPrefs.GetInt("Level Accessed") == 5 && PlayerPrefs.GetInt("Lives") == 5)
			{
				float a = 0.025f;
				Color c = transform.Find("Text").renderer.material.color;
				float x;
				c.a = x = a;
				Color y;
				transform.Find("Text").renderer.material.color = y = c;
			}
			else
			{
				float a2 = 1f;
				Color c2 = transform.Find("Text").renderer.material.color;
				float num2;
				c2.a = num2 = a2;
				Color color2;
				transform.Find("Text").renderer.material.color = color2 = c2;
			}
		}
		// A click registers only on the frame the left mouse button is released, not while it is
		// held.
		if (!Input.GetKeyUp(KeyCode.Mouse0))
		{
			return;
		}
		// Each button is matched by its object name, and OnClick is called on the matching
		// component by name.
		if (transform.name.Equals("p_start"))
		{
			UnityRuntimeServices.Invoke(GetComponent("StartButton"), "OnClick", new object[0], typeof(MonoBehaviour));
		}
		if (transform.name.Equals("p_restart"))
		{
			UnityRuntimeServices.Invoke(GetComponent("RestartButton"), "OnClick", new object[0], typeof(MonoBehaviour));
		}
		if (transform.name.Equals("p_help"))
		{
			UnityRuntimeServices.Invoke(GetComponent("HelpButton"), "OnClick", new object[0], typeof(MonoBehaviour));
		}
		if (transform.name.Equals("p_hiscore"))
		{
			UnityRuntimeServices.Invoke(GetComponent("HiscoreButton"), "OnClick", new object[0], typeof(MonoBehaviour));
		}
		if (transform.name.Equals("p_aboutback"))
		{
			UnityRuntimeServices.Invoke(GetComponent("AboutBackButton"), "OnClick", new object[0], typeof(MonoBehaviour));
		}
		if (transform.name.Equals("p_hiscoreback"))
		{
			UnityRuntimeServices.Invoke(GetComponent("HiscoreBackButton"), "OnClick", new object[0], typeof(MonoBehaviour));
		}
		if (transform.name.Equals("p_nameback"))
		{
			UnityRuntimeServices.Invoke(GetComponent("NameBackButton"), "OnClick", new object[0], typeof(MonoBehaviour));
		}
		if (transform.name.Equals("p_play"))
		{
			UnityRuntimeServices.Invoke(GetComponent("PlayButton"), "OnClick", new object[0], typeof(MonoBehaviour));
		}
		if (transform.name.Equals("p_music"))
		{
			UnityRuntimeServices.Invoke(GetComponent(typeof(ToggleMusic)), "OnClick", new object[0], typeof(MonoBehaviour));
		}
		if (transform.name.Equals("p_quit"))
		{
			UnityRuntimeServices.Invoke(GetComponent("QuitButton"), "OnClick", new object[0], typeof(MonoBehaviour));
		}
	}

	/// <summary>
	/// Restores the resting state after the pointer leaves. p_restart also has its own renderer
	/// set, not just the Text child, so its plate stays visible while the label goes dim.
	/// </summary>
	public void Untargetted()
	{
		float a = 0.25f;
		Color c = transform.Find("Text").renderer.material.color;
		float num;
		c.a = num = a;
		Color color;
		transform.Find("Text").renderer.material.color = color = c;
		if (!transform.name.Equals("p_restart"))
		{
			return;
		}
		// Under this condition restart is shown as unavailable: the plate drops to 0.25 and the
		// label to a near-invisible 0.025.
		if (PlayerPrefs.GetInt("Level Accessed") == 5 && PlayerPrefs.GetInt("Lives") == 5)
		{
			float a2 = 0.25f;
			Color c2 = renderer.material.color;
			float num2;
			c2.a = num2 = a2;
			Color color2;
			renderer.material.color = color2 = c2;
			float a3 = 0.025f;
			Color c3 = transform.Find("Text").renderer.material.color;
			float num3;
			c3.a = num3 = a3;
			Color color3;
			transform.Find("Text").renderer.material.color = color3 = c3;
			return;
		}
		float a4 = 1f;
		Color c4 = renderer.material.color;
		float num4;
		c4.a = num4 = a4;
		Color color4;
		renderer.material.color = color4 = c4;
		float a5 = 0.25f;
		Color c5 = transform.Find("Text").renderer.material.color;
		float num5;
		c5.a = num5 = a5;
		Color color5;
		transform.Find("Text").renderer.material.color = color5 = c5;
	}
}
