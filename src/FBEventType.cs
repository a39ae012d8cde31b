/// <summary>
/// Names four event categories: GUIDE, LEVEL, ACHEVEMENT and PURCHASE.
/// </summary>
public enum FBEventType
{
    GUIDE,
    LEVEL,
    ACHEVEMENT,
    PURCHASE,
}
