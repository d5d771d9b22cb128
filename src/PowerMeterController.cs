/*
 * Keeps itself in i on Awake; SetPower writes the user's current lives into livesTxt.
 */
using TMPro;
using UnityEngine;

public class PowerMeterController : MonoBehaviour {
	public static PowerMeterController i;
	public TextMeshPro livesTxt;

	void Awake() {
		i = this;
	}

	public void SetPower() {
		livesTxt.text = UserModel.me.gameState.currentLives.ToString();
	}
}
