/*
 * Shows the level title as the scene index minus 4, so scene 5 reads "Level 1". The title is
 * removed after 1.5 seconds, or on any frame while Escape is held.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class leveltitledestroy : MonoBehaviour
{
	public leveltitledestroy()
	{
	}

	public IEnumerator Start()
	{
		GetComponent<TextMesh>().text = "Level " + (Application.loadedLevel - 4).ToString();
		yield return new WaitForSeconds(1.5f);
		Destroy(gameObject);
	}

	public void Update()
	{
		if (Input.GetKey(KeyCode.Escape))
		{
			Destroy(gameObject);
		}
	}
}
