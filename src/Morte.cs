/*
 * Loads the GameOver scene when an object tagged Player enters this trigger.
 */
using UnityEngine;

public class Morte : MonoBehaviour {

	void  Start (){

	}
	void  Update (){

	}


	void OnTriggerEnter2D(Collider2D other){
				if (other.gameObject.tag == "Player") {
						Application.LoadLevel ("GameOver");
				}
		}


	}
