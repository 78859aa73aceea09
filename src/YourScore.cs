using System;
using UnityEngine;

[Serializable]
public class YourScore : MonoBehaviour
{
	public YourScore()
	{
	}

	public void Start()
	{
		// A score is posted only when it is nonzero and the game has just ended, with Lives at -1.
		// Otherwise the table is only fetched.
		if (PlayerPrefs.GetInt("Score") != 0 && PlayerPrefs.GetInt("Lives") == -1)
		{
			GetComponent<TextMesh>().text = "Score: " + PlayerPrefs.GetInt("Score");
			// When Win is 1, "*" is appended to the name to mark the entry.
			if (PlayerPrefs.GetInt("Win") == 1)
			{
				StartCoroutine(GameObject.Find("ScoreNames").GetComponent<Highscore>().postScore(PlayerPrefs.GetString("Name") + "*", PlayerPrefs.GetInt("Score")));
			}
			else
			{
				StartCoroutine(GameObject.Find("ScoreNames").GetComponent<Highscore>().postScore(PlayerPrefs.GetString("Name"), PlayerPrefs.GetInt("Score")));
			}
		}
		else
		{
			StartCoroutine(GameObject.Find("ScoreNames").GetComponent<Highscore>().getScores());
		}
	}
}
