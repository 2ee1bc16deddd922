using UnityEngine;

public class Vitoria : MonoBehaviour
{

	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
	}
	
	/// <summary>
	/// Tests this object's tag, so it only fires when the script sits on the player.
	/// </summary>
	public void OnTriggerEnter2D(Collider2D collision){
		if (this.gameObject.tag == "Player"){
			Application.LoadLevel("Victory");
		}
	}
}
