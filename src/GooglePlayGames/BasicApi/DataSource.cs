namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// ReadCacheOrNetwork is the first member, so it is the default value 0. An uninitialized
    /// DataSource therefore reads from cache first.
    /// </summary>
    public enum DataSource
    {
        /// <summary>
        /// This indiciates that the callback should receieve the value from cache if cached data is
        /// available. If the cache has no entry or the cache entry has expired, the data provided
        /// to the callback will be obtained from the network. This is usually a good option
        /// to quickly retrieve the data.
        /// </summary>
        ReadCacheOrNetwork,

        /// <summary>
        /// This indicates that the callback should receive the value from the network even if a
        /// cached entry is available. If the data cannot be retrieved from the network, the
        /// callback will be invoked with an error code as the status. This can be relied on
        /// to give up-to-date data, but should only be used when you truly need up-to-date info
        /// as it is much slower.
        /// </summary>
        ReadNetworkOnly,
    }
}
