namespace GooglePlayGames.BasicApi {
    /// <summary>
    /// The data sources used when retrieving data.
    /// </summary>
    public enum DataSource
    {
        /// <summary>
        /// Read data from the local device or cache server, fetching data from
        /// the cloud server if the local data is not available or does not meet
        /// freshness expectations.
        /// </summary>
        ReadCacheOrNetwork = 0,

        /// <summary>
        /// Read data only from cloud server, and do not cache it. This is
        /// slower than reading from the cache, but guarantees that the data is
        /// available and fresh.
        /// </summary>
        ReadNetworkOnly = 1
    }
}
