/*
 * Plays clips from Resources under Sounds/ through a single AudioSource, made on first use and
 * kept across scene loads. PlayFx layers one-shots over the clip that PlayBg sets looping.
 */
using UnityEngine;

public static class Sounds {
	static AudioSource source;

	static AudioSource Source() {
		if (source == null) {
			var go = new GameObject("Sounds");
			Object.DontDestroyOnLoad(go);
			source = go.AddComponent<AudioSource>();
		}
		return source;
	}

	public static void PlayFx(string name, float volume = 1) {
		Source().PlayOneShot(Resources.Load<AudioClip>("Sounds/" + name), volume);
	}

	public static void PlayBg(string name) {
		var s = Source();
		s.clip = Resources.Load<AudioClip>("Sounds/" + name);
		s.loop = true;
		s.Play();
	}
}
