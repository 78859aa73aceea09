/// <summary>
/// After one second, pushes this rigidbody toward +x; two seconds later makes "Left" solid and
/// hands "MCube" to physics.
/// </summary>
[System.Serializable]
public class menuballbehavior : UnityEngine.MonoBehaviour {
	public menuballbehavior() {
	}
	public System.Collections.IEnumerator Start() {
		yield return new UnityEngine.WaitForSeconds(1f);
		rigidbody.AddForce(-UnityEngine.Vector3.left * 8.245f);
		yield return new UnityEngine.WaitForSeconds(2f);
		UnityEngine.GameObject.Find("Left").collider.isTrigger = false;
		UnityEngine.GameObject.Find("MCube").rigidbody.isKinematic = false;
	}
}
