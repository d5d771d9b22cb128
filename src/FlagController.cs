/*
 * Stores a locale and a selected object; Start and Update are empty.
 */
using UnityEngine;

public class FlagController : MonoBehaviour {

	public string locale;

	public GameObject selected;

	void Start () {
	
	}

	void Update () {
	
	}
}
