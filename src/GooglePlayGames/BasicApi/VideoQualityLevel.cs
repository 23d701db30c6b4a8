namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// Quality level of video.
    /// </summary>
    public enum VideoQualityLevel
    {

        /// <summary>
        /// Invalid value.
        /// </summary>
        Unknown = -1,

        /// <summary>
        /// Low quality.
        /// Integer value equals Android Video.VideoQuality.QUALITY_LEVEL_SD.
        /// </summary>
        SD = 0,

        /// <summary>
        /// Medium or significant upgrade from SD.
        /// Integer value equals Android Video.VideoQuality.QUALITY_LEVEL_HD.
        /// </summary>
        HD = 1,

        /// <summary>
        /// Active, larger resolution file, more frame rate.
        /// Integer value equals Android Video.VideoQuality.QUALITY_LEVEL_XHD.
        /// </summary>
        XHD = 2,

        /// <summary>
        /// Highest level of quality recordable.
        /// Integer value equals Android Video.VideoQuality.QUALITY_LEVEL_FULLHD.
        /// </summary>
        FullHD = 3
    }
}
