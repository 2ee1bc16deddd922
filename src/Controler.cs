/*
 * Scene-switching methods that load the Menu, GameOver, Victory or Game scene by name, or quit the
 * application; Start and Update do nothing.
 */
using UnityEngine;

public class Controler : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    public void Update()
    {

    }

    public void Menu()
    {
        Application.LoadLevel("Menu");
    }

    public void GameOver()
    {
        Application.LoadLevel("GameOver");
    }

    public void Victory()
    {
        Application.LoadLevel("Victory");
    }

    public void Game()
    {
        Application.LoadLevel("Game");
    }

    public void Quit()
    {
        Application.Quit();
    }
}
