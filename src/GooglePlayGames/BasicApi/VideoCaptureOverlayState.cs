namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// Current overlay state.
    /// </summary>
    public enum VideoCaptureOverlayState
    {

        /// <summary>
        /// Invalid value.
        /// </summary>
        Unknown = -1,

        /// <summary>
        /// The overlay UI has been shown to the user.
        /// Integer value equals Android OVERLAY_STATE_SHOWN.
        /// </summary>
        Shown = 1,

        /// <summary>
        /// Recording has began.
        /// Integer value equals Android OVERLAY_STATE_STARTED.
        /// </summary>
        Started = 2,

        /// <summary>
        /// Recording has stopped but the UI is still present.
        /// Integer value equals Android OVERLAY_STATE_STOPPED.
        /// </summary>
        Stopped = 3,

        /// <summary>
        /// The overlay UI is no longer present.
        /// Integer value equals Android OVERLAY_STATE_DISMISSED.
        /// </summary>
        Dismissed = 4,
    }
}
