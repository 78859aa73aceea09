/*
 * Highlights a menu item's "Text" child label while it is pointed at and dims it otherwise, and on
 * a left mouse release runs the click handler of the button component that matches the object's
 * name. Start dims the label. Targetted raises the label's alpha and Untargetted lowers it.
 * Targetted also checks for the mouse release, so a click counts only on a frame when Targetted
 * runs. The p_restart item is almost hidden while the "Level Accessed" and "Lives" preferences are
 * both 5.
 */
using System;
using UnityEngine;

[Serializable]
public class Target : MonoBehaviour
{
	public Target()
	{
	}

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
		// This runs after the full-alpha step above, so for p_restart with both preferences at 5
		// the label ends at 0.025, almost invisible, even while pointed at.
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
		// GetKeyUp is true only on the frame the button is released, so holding it does nothing.
		if (!Input.GetKeyUp(KeyCode.Mouse0))
		{
			return;
		}
		// Each button is matched by its object name, and OnClick is called on its button component,
		// started as a coroutine where it waits.
		if (transform.name.Equals("p_start"))
		{
			StartCoroutine(GetComponent<StartButton>().OnClick());
		}
		if (transform.name.Equals("p_restart"))
		{
			GetComponent<RestartButton>().OnClick();
		}
		if (transform.name.Equals("p_help"))
		{
			StartCoroutine(GetComponent<HelpButton>().OnClick());
		}
		if (transform.name.Equals("p_hiscore"))
		{
			StartCoroutine(GetComponent<HiscoreButton>().OnClick());
		}
		if (transform.name.Equals("p_aboutback"))
		{
			StartCoroutine(GetComponent<AboutBackButton>().OnClick());
		}
		if (transform.name.Equals("p_hiscoreback"))
		{
			StartCoroutine(GetComponent<HiscoreBackButton>().OnClick());
		}
		if (transform.name.Equals("p_nameback"))
		{
			StartCoroutine(GetComponent<NameBackButton>().OnClick());
		}
		if (transform.name.Equals("p_play"))
		{
			StartCoroutine(GetComponent<PlayButton>().OnClick());
		}
		if (transform.name.Equals("p_music"))
		{
			GetComponent<ToggleMusic>().OnClick();
		}
		if (transform.name.Equals("p_quit"))
		{
			GetComponent<QuitButton>().OnClick();
		}
	}

	public void Untargetted()
	{
		// Unlike Start and Targetted, this also dims the p_music label.
		Color label = transform.Find("Text").renderer.material.color;
		label.a = 0.25f;
		transform.Find("Text").renderer.material.color = label;
		if (!transform.name.Equals("p_restart"))
		{
			return;
		}
		Color plate;
		// For p_restart with both preferences at 5, the plate fades to 0.25 and the label to
		// 0.025. Otherwise the plate is made opaque and the label stays at 0.25.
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
