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
	
	public void OnTriggerEnter2D(Collider2D collision){
		if (collision.gameObject.tag == "Player"){
			Application.LoadLevel("Victory");
		}
	}
}
