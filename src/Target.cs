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
			Color label = transform.Find("Text").renderer.material.color;
			label.a = 0.25f;
			transform.Find("Text").renderer.material.color = label;
		}
	}

	public void Targetted()
	{
		if (!transform.name.Equals("p_music"))
		{
			Color label = transform.Find("Text").renderer.material.color;
			label.a = 1f;
			transform.Find("Text").renderer.material.color = label;
		}
		// Under the same Level Accessed and Lives condition used in Untargetted, the restart label
		// stays at 0.025 even while targeted.
		if (transform.name.Equals("p_restart"))
		{
			if (PlayerPrefs.GetInt("Level Accessed") == 5 && PlayerPrefs.GetInt("Lives") == 5)
			{
				Color label = transform.Find("Text").renderer.material.color;
				label.a = 0.025f;
				transform.Find("Text").renderer.material.color = label;
			}
			else
			{
				Color label = transform.Find("Text").renderer.material.color;
				label.a = 1f;
				transform.Find("Text").renderer.material.color = label;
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
		Color label = transform.Find("Text").renderer.material.color;
		label.a = 0.25f;
		transform.Find("Text").renderer.material.color = label;
		if (!transform.name.Equals("p_restart"))
		{
			return;
		}
		Color plate;
		// Under this condition restart is shown as unavailable: the plate drops to 0.25 and the
		// label to a near-invisible 0.025.
		if (PlayerPrefs.GetInt("Level Accessed") == 5 && PlayerPrefs.GetInt("Lives") == 5)
		{
			plate = renderer.material.color;
			plate.a = 0.25f;
			renderer.material.color = plate;
			label = transform.Find("Text").renderer.material.color;
			label.a = 0.025f;
			transform.Find("Text").renderer.material.color = label;
			return;
		}
		plate = renderer.material.color;
		plate.a = 1f;
		renderer.material.color = plate;
		label = transform.Find("Text").renderer.material.color;
		label.a = 0.25f;
		transform.Find("Text").renderer.material.color = label;
	}
}
