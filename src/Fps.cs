/*
 * Draws a frames-per-second readout with a black drop shadow, kept as a single instance that
 * survives scene loads. A coroutine updates the label text and OnGUI paints it.
 */
using UnityEngine;
using System.Collections;
using RSG;

public class Fps : MonoBehaviour {
	
	public int textSize = 30;
	
	public Color textColor = Color.white;
	
	public float posX = 15.0f;
	
	public float posY = 100.0f;
	
	private string label = string.Empty;
	
	private float count;
	
	public static Fps i;

	public static Promise initialized = new Promise ();

	void Awake(){
		// The first instance persists and resolves initialized; later copies are destroyed.
		if ( i == null) {
			DontDestroyOnLoad( this.gameObject);
			i = this;
			initialized.Resolve();
			return;
		}
		
		if( i != this){
			Destroy(this.gameObject);
		}
	}

	IEnumerator Start() {
		GUI.depth = 2;
		
		while (true) {
			if ( Time.timeScale ==1 ) {
				yield return new WaitForSeconds (0.1f);
				
				// One frame's delta is sampled: 0.02 s gives 50.
				count = (1 / Time.deltaTime);
				
				label = "FPS :" + (Mathf.Round (count));
			}else{
				label = "Pause";
			}
			yield return new WaitForSeconds (0.5f);
		}
	}
	
	private GUIStyle shadowStyle = new GUIStyle();
	private GUIStyle guiStyle = new GUIStyle();
	void OnGUI () {
		
		guiStyle.fontSize = textSize;
		guiStyle.normal.textColor = textColor;
		
		shadowStyle.fontSize = textSize;
		shadowStyle.normal.textColor = Color.black;
		
		// The shadow is drawn first, offset 3 pixels, so the text covers it.
		GUI.Label(new Rect(posX + 3, posY + 3, 50, 200), label, shadowStyle);
		GUI.Label(new Rect(posX, posY, 50, 200), label, guiStyle);
	}
}
