using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Helpers that the panels and the boss share.
/// </summary>
public class UtilsCtrl : MonoBehaviour
{
    public static UtilsCtrl Instance;

    /// <summary>
    /// The reward popup. It is inactive until shown, so GameObject.Find would not reach it.
    /// </summary>
    public CommonDrop commonDrop;
    public ScreenEdge screenEdge;

    void Awake()
    {
        Instance = this;
    }

    void Start()
    {
        // The play area runs from -3 to 3; width is the distance from the centre to either edge.
        screenEdge.leftBorder = -3f;
        screenEdge.rightBorder = 3f;
        screenEdge.width = 3f;
    }

    /// <summary>
    /// True when the last sign-in was not today.
    /// </summary>
    public bool CanSignIn()
    {
        return DataCtrl.Instance.lastSignInTime != DataCtrl.Instance.dateNow;
    }

    /// <summary>
    /// Puts the number into a localized format, such as "Day {0}".
    /// </summary>
    public string GetLocalizeData(string format, int num)
    {
        return string.Format(format, num);
    }

    /// <summary>
    /// Angle in degrees of the line from one point to another, 0 pointing along +x.
    /// </summary>
    public float GetAngle(Vector3 from, Vector3 to)
    {
        return Mathf.Atan2(to.y - from.y, to.x - from.x) * Mathf.Rad2Deg;
    }

    public void ShowDrop(List<DropData> list, bool chest)
    {
        commonDrop.ShowDrop(list, chest);
    }
}
