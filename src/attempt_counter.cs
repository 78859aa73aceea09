/*
 * Shows attempt and completion counts fetched from three web endpoints, plus the name behind the
 * first completion, and refreshes them about every five seconds. Start finds the "Name" object and
 * runs the first fetch. Update starts the same coroutine again whenever the timer passes five
 * seconds.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class attempt_counter : MonoBehaviour
{
	public float timer;

	public string attempts;

	public string completions;

	public string attemptsURL;

	public string completionsURL;

	public string nameURL;

	public string nametext;

	public GameObject nameObject;

	public attempt_counter()
	{
		timer = 0f;
		attempts = "-1";
		completions = "-1";
		attemptsURL = "http://www.velnotor.example/cosmicube/attemptcounter.php";
		completionsURL = "http://www.velnotor.example/cosmicube/completioncounter.php";
		nameURL = "http://www.velnotor.example/cosmicube/completionname.php";
		nametext = string.Empty;
	}

	public void Start()
	{
		nameObject = GameObject.Find("Name");
		StartCoroutine(RetrieveAttemptCounts());
	}

	public void Update()
	{
		timer += 1f * Time.deltaTime;
		if (timer < 5f)
		{
			return;
		}
		// The overshoot is kept as a negative start: 5.02 becomes -0.02, so the next fetch comes
		// 5.02 seconds later.
		timer = 5f - timer;
		StartCoroutine(RetrieveAttemptCounts());
	}

	public IEnumerator RetrieveAttemptCounts()
	{
		// The three requests run one after another, and the fields and text change only after all
		// three finish.
		WWW attemptsRequest = new WWW(attemptsURL);
		yield return attemptsRequest;
		WWW completionsRequest = new WWW(completionsURL);
		yield return completionsRequest;
		WWW nameRequest = new WWW(nameURL);
		yield return nameRequest;
		attempts = attemptsRequest.data;
		completions = completionsRequest.data;
		// The heading and the name are set only when the count is not "0". nametext then stays set
		// on later fetches.
		if (completions != "0")
		{
			nametext = "First completion by";
			nameObject.GetComponent<TextMesh>().text = nameRequest.data;
		}
		GetComponent<TextMesh>().text = attempts + " attempts - " + completions + " completions" + "\n" + nametext;
	}
}
