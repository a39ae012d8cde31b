/*
 * Holds the game-over object and turns it on when ShowGameOver is called.
 */
using UnityEngine;

public class OverPanel : MonoBehaviour
{
    public GameObject gameOver;

    public void ShowGameOver()
    {
        gameOver.SetActive(true);
    }
}
