namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// Placement of the popups on the screen.
    /// </summary>
    public enum Gravity
    {
        /// <summary>
        /// Numbers match the Android Gravity constants. For example, TOP | CENTER_HORIZONTAL gives
        /// 49.
        /// </summary>
        TOP = 48,
        BOTTOM = 80,
        LEFT = 3,
        RIGHT = 5,
        CENTER_HORIZONTAL = 1
    }
}
