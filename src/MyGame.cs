using UnityEngine;

public class MyGame : MonoBehaviour
{
    public GameStatus gameStatus = GameStatus.IDEL;

    /// <summary>
    /// Menu panels answer taps only on the menu, not during a game or a boss fight.
    /// </summary>
    public bool IsCanbeClickUI()
    {
        return gameStatus == GameStatus.IDEL;
    }
}
