/*
 * Holds a scene name on a game object, with no logic of its own.
 */
using UnityEngine;

public class CamAnchors : MonoBehaviour {

	public string sceneName;
}
