using UnityEngine;

/// <summary>
/// The player's gun; the selected tank is a child of this object.
/// </summary>
public class Emitter : MonoBehaviour
{
    public GameObject tank;
    public float speedScale = 1;

    public GameObject GetSelectedTank()
    {
        return tank;
    }

    public void SetSpeedScale(float scale)
    {
        speedScale = scale;
    }

    public void ResetSpeedScale()
    {
        speedScale = 1;
    }
}
