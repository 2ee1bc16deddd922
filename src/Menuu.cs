/*
 * Scene-switching methods like those in Controler, plus one that loads the Cut scene; each loads a
 * scene by name or quits the application.
 */
using UnityEngine;

public class Menuu : MonoBehaviour {
	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	public void Update () {
	
	}

	    public void Menu ()
    {
        Application.LoadLevel("Menu");
    }

    public void GameOver ()
    {
        Application.LoadLevel("GameOver");
    }

	public void Cut ()
    {
        Application.LoadLevel("Cut");
    }

    public void Victory ()
    {
        Application.LoadLevel("Victory");
    }

    public void Game ()
    {
        Application.LoadLevel("Game");
    }

    public void Quit ()
    {
        Application.Quit();
    }
}
