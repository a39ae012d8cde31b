/// <summary>
/// Names the game's sounds; the upgrade panel plays UISELECT when a tab is picked.
/// </summary>
public enum AudioType
{
    BGMNORMAL,
    BGMBOSS,
    WCMAN,
    WCBEGIN,
    UISELECT,
    UICOUNTDOWN,
    UICOUNT,
    SHOOT,
    COINPICK,
    WARNING,
    IMPACKSTONE,
    IMPACKAIR,
    HITS,
    HITM,
    HITL,
    BOOMS,
    BOOMM,
    BOOML,
    BOOMXL,
}
