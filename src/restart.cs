/// <summary>
/// Ends a level on loss or quit. The ball entering this trigger plays a sound and starts
/// ResetLevel, which spends a life and reloads the level, or after the last life loads scene 3.
/// Escape loads scene 1. Both paths set transition, which moves the camera focus each frame and
/// stops Escape from starting again.
/// </summary>
[System.Serializable]
public class restart : UnityEngine.MonoBehaviour {
	public int score;
	public UnityEngine.Transform camerafocus;
	public bool transition;
	public bool silent;
	public int currentscore;
	public restart() {
		score = UnityEngine.PlayerPrefs.GetInt("Score");
		currentscore = 0;
	}
	public System.Collections.IEnumerator ResetLevel() {
		transition = true;
		UnityEngine.Vector3 ballPosition = UnityEngine.GameObject.Find("Ball").transform.position;
		// Shifting the ball to x = 1000 moves it away from the play area during the two-second
		// wait.
		ballPosition.x = 1000;
		UnityEngine.GameObject.Find("Ball").transform.position = ballPosition;
		// With Lives at 0, Lives becomes -1 and silent stops the music; with Lives at 2, Lives
		// becomes 1 and the same level reloads.
		if (UnityEngine.PlayerPrefs.GetInt("Lives") == 0) {
			UnityEngine.PlayerPrefs.SetInt("Lives", -1);
			silent = true;
			UnityEngine.PlayerPrefs.SetInt("Level Accessed", 5);
			yield return new UnityEngine.WaitForSeconds(2f);
			UnityEngine.Application.LoadLevel(3);
		} else {
			UnityEngine.PlayerPrefs.SetInt("Lives", UnityEngine.PlayerPrefs.GetInt("Lives") - 1);
			yield return new UnityEngine.WaitForSeconds(2f);
			UnityEngine.Application.LoadLevel(UnityEngine.Application.loadedLevel);
		}
	}
	public System.Collections.IEnumerator ReturntoMenu() {
		transition = true;
		silent = true;
		UnityEngine.Vector3 ballPosition = UnityEngine.GameObject.Find("Ball").transform.position;
		ballPosition.x = 1000;
		UnityEngine.GameObject.Find("Ball").transform.position = ballPosition;
		UnityEngine.GameObject.Find("Ball").rigidbody.isKinematic = true;
		yield return new UnityEngine.WaitForSeconds(2f);
		UnityEngine.Application.LoadLevel(1);
	}
	public void OnTriggerEnter(UnityEngine.Collider other) {
		if (other.name == "Ball") {
			audio.Play();
			StartCoroutine_Auto(ResetLevel());
		}
	}
	public void Update() {
		if (UnityEngine.Input.GetKey(UnityEngine.KeyCode.Escape) && !transition) StartCoroutine_Auto(ReturntoMenu());
		if (transition) {
			UnityEngine.Vector3 focusPosition = camerafocus.position;
			// The focus moves 0.25 units per frame on z and on y, so its speed follows the frame
			// rate, not time.
			focusPosition.z = camerafocus.position.z + 0.25f;
			camerafocus.position = focusPosition;
			focusPosition = camerafocus.position;
			focusPosition.y = camerafocus.position.y + 0.25f;
			camerafocus.position = focusPosition;
			if (silent) UnityEngine.GameObject.Find("Music(Clone)").GetComponent<Music>().play = false;
		}
	}
}
