using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class Highscore : MonoBehaviour
{
	public string addScoreURL;

	public string highscoreURL;

	public Highscore()
	{
		addScoreURL = "http://scores.example/addscore.php";
		highscoreURL = "http://scores.example/display.php";
	}

	public IEnumerator postScore(string name, int score)
	{
		// The table is fetched only after the score has been stored, so it lists the new entry.
		WWW postRequest = new WWW(addScoreURL + "?name=" + Uri.EscapeDataString(name) + "&score=" + score);
		yield return postRequest;
		StartCoroutine(getScores());
	}

	public IEnumerator getScores()
	{
		WWW scoresRequest = new WWW(highscoreURL);
		yield return scoresRequest;
		GetComponent<TextMesh>().text = scoresRequest.data;
	}
}
