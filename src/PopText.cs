/*
 * Spawns pooled floating score text that fades out and rises, then destroys itself.
 */
using UnityEngine;
public class PopText : MonoBehaviour {
	public TMPro.TextMeshPro text;

	public static void Show(Vector3 pos, int points, int high) {
		var newText = Prefabs.GetPooled("PopText", pos, Quaternion.identity);
		newText.transform.SetParent(null, true);
		var t = newText.GetComponent<PopText>();
		var color = Color.white;
		// Scores above high show in cyan, and positive scores get a leading plus sign.
		if (points > high)
			color = Color.cyan;
		t.Show(color, 5, 1, (points > 0 ? "+" : string.Empty) + points.ToString());
	}

	public void Show(Color color, float fontSize, float floatTime, string text) {
		this.text.color = color;
		this.text.fontSize = fontSize;
		this.text.text = text;

		// The fade starts at 75% of floatTime and runs for the remaining 25%, so the text is gone
		// before the rise ends at 110%.
		FabTween.txtAlpha(this.text, 0, floatTime * 0.25f)
			.setEase(LeanTweenType.easeOutQuad)
			.setDelay(floatTime * 0.75f);

		LeanTween.moveLocalY(this.text.gameObject, 1, floatTime * 1.1f)
			.setEase(LeanTweenType.easeOutQuad)
			.setOnComplete(() => {
				Destroy(gameObject);
			});
	}
}
