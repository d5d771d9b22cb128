/*
 * Shows chip particles for player and opponent winnings; Start hides both, and each Run re-shows
 * only the sides with a positive count.
 */
using UnityEngine;
using UnityEngine.UI;

public class WinningsAnim : MonoBehaviour {
	public ParticleSystem psOpp, psPlayer;

	private void Start () {
		psPlayer.gameObject.SetActive(false);
		psOpp.gameObject.SetActive(false);
	}
	public void Run(int meItems, int oppoItems, int clampMin) {
		Sounds.PlayFx("ChipsIn2");
		if(meItems > 0) {
			// The count is kept within clampMin to 50 and spread over one duration, e.g. 100 items
			// with a 2 s duration emits 25 per second.
			meItems = Mathf.Clamp(meItems, clampMin, 50);
			ParticleSystem.EmissionModule em = psPlayer.emission;
			em.rate = meItems / psPlayer.duration;
			psPlayer.gameObject.SetActive(true);
		} else {
			psPlayer.gameObject.SetActive(false);
		}
		if(oppoItems > 0) {
			oppoItems = Mathf.Clamp(oppoItems, clampMin, 50);
			ParticleSystem.EmissionModule em = psOpp.emission;
			em.rate = oppoItems / psOpp.duration;
			psOpp.gameObject.SetActive(true);
		} else {
			psOpp.gameObject.SetActive(false);
		}
	}

	

}
