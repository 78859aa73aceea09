/// <summary>
/// Plays this object's animation after a random delay of 0.1 to 5 seconds.
/// </summary>
[System.Serializable]
public class titleeffect : UnityEngine.MonoBehaviour {
	public float vstart;
	public titleeffect() => vstart = 0f;
	public System.Collections.IEnumerator Start() {
		vstart = UnityEngine.Random.Range(0.1f, 5f);
		yield return new UnityEngine.WaitForSeconds(vstart);
		animation.Play();
	}
}
