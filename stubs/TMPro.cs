// Stand-in for TextMesh Pro (text rendering): a component holding what it would draw.
using UnityEngine;

namespace TMPro {
	public class TextMeshPro : MonoBehaviour {
		public string text = "";
		public Color color = Color.white;
		public float fontSize;
	}
}
