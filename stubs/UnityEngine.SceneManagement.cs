// Stand-in for Unity's scene manager (UnityEngine.SceneManagement): scene loads destroy the scene's objects; not a rebuild.
using System.Linq;

namespace UnityEngine.SceneManagement {
	public struct Scene {
		public string name;
	}

	public static class SceneManager {
		internal static string active = "";

		public static void LoadScene(string name) {
			foreach (var g in Host.objects.ToList()) if (g.transform.p is null && !g.keep) Object.Destroy(g);
			active = name;
		}

		public static Scene GetActiveScene() => new Scene { name = active };
	}
}
