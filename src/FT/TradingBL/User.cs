namespace FT.TradingBL
{
    /// <summary>
    /// The signed-in user, kept in the session.
    /// </summary>
    public class User
    {
        /// <summary>
        /// The segments the user may see, as a bit mask of segment ids (each a power of two).
        /// </summary>
        public int ExchangesAllowed { get; set; }
        public UserInfo UserInfo { get; set; }
    }

    public class UserInfo
    {
        /// <summary>
        /// Connection string of the database that holds the exchange messages.
        /// </summary>
        public string OCProfileDBConString { get; set; }
    }
}
