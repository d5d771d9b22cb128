/*
 * An IAdsOps implementation whose constructor and Init do nothing.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class EditorAdsOps : IAdsOps {
	public EditorAdsOps(){
	}
	public void Init(){
	}
}
