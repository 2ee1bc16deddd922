using UnityEngine;

public class Morte : MonoBehaviour {

	void  Start (){

	}
	void  Update (){

	}


	/// <summary>
	/// Checks this object's own tag, not the other collider's, so it acts only when attached to the
	/// player.
	/// </summary>
	void OnTriggerEnter2D(Collider2D other){
				if (this.gameObject.tag == "Player") {
						Application.LoadLevel ("GameOver");
				}
		}


	}
