// Stand-in for Unity UI (UnityEngine.UI): the Image component as plain data; not a rebuild.
namespace UnityEngine.UI {
	public class Image : MonoBehaviour {
		public float fillAmount = 1;
	}
}
