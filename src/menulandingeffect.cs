/// <summary>
/// Shows this renderer at full opacity while a collider enters the trigger and fades it out once
/// one leaves; Update copies alpha into the material color every frame.
/// </summary>
[System.Serializable]
public class menulandingeffect : UnityEngine.MonoBehaviour {
	public int fade;
	public float alpha;
	public bool play;
	public menulandingeffect() {
		fade = 0;
		alpha = 0f;
		play = false;
	}
	public void OnTriggerEnter(UnityEngine.Collider other) {
		renderer.enabled = true;
		alpha = 1;
		fade = 0;
	}
	public void OnTriggerExit(UnityEngine.Collider other) {
		if (fade != 2) {
			fade = 2;
			play = false;
		}
	}
	public void Update() {
		UnityEngine.Color color = renderer.material.color;
		color.a = alpha;
		renderer.material.color = color;
		if (fade == 2) {
			// At one unit per second, alpha falls from 1 to below 0.1 in about 0.9 seconds, then
			// the renderer is hidden.
			alpha -= 1 * UnityEngine.Time.deltaTime;
			if (alpha < 0.1f) {
				alpha = 0;
				renderer.enabled = false;
				fade = 0;
			}
		}
		if (fade == 1) {
			renderer.enabled = true;
			alpha += 2 * UnityEngine.Time.deltaTime;
			if (alpha > 0.9f) {
				alpha = 1;
				fade = 0;
			}
		}
	}
}
