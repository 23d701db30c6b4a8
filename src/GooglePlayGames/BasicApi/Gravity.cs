namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// Which part (or portion) of the screen to show popups at.
    /// </summary>
    public enum Gravity
    {
        /// <summary>
        /// Show popups at the top of the screen.
        /// Integer value equals Android Gravity.TOP.
        /// </summary>
        TOP = 48,
        /// <summary>
        /// Show popups at the bottom of the screen.
        /// Integer value equals Android Gravity.BOTTOM.
        /// </summary>
        BOTTOM = 80,
        /// <summary>
        /// Show popups at the left of the screen.
        /// Integer value equals Android Gravity.LEFT.
        /// </summary>
        LEFT = 3,

        /// <summary>
        /// Show popups at the right of the screen.
        /// Integer value equals Android Gravity.RIGHT.
        /// </summary>
        RIGHT = 5,
        /// <summary>
        /// Show popups in the middle of the screen.
        /// Integer value equals Android Gravity.CENTER_HORIZONTAL.
        /// </summary>
        CENTER_HORIZONTAL = 1,
    }
}
