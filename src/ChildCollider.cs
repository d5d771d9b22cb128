/*
 * Forwards 2D collision and trigger-enter events from a child collider to the object that holds
 * its attached rigidbody.
 */
using UnityEngine;

public class ChildCollider : MonoBehaviour {

	Collider2D c;
	void Start () {
	
		c = gameObject.GetComponent<Collider2D>();
	}
	
	void OnCollisionEnter2D(Collision2D collision){
		
		// Needs the collider to have an attached rigidbody when an event arrives.
		c.attachedRigidbody.SendMessage("OnCollisionEnter2D",collision);
	}
	
	void OnTriggerEnter2D(Collider2D coll){
		Logger.Trace(">>burden child coll 1");
		c.attachedRigidbody.SendMessage("OnTriggerEnter2D",coll);
	}
}
