namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// Which video capture mode the game is using.
    /// </summary>
    public enum VideoCaptureMode
    {

        /// <summary>
        /// Invalid value.
        /// </summary>
        Unknown = -1,

        /// <summary>
        /// Game is using file mode.
        /// Integer value equals Android VIDEO_CAPTURE_MODE_FILE.
        /// </summary>
        File = 0,

        /// <summary>
        /// Game is using streaming mode.
        /// Integer value equals Android VIDEO_CAPTURE_MODE_STREAM.
        /// </summary>
        Stream = 1,
    }
}
