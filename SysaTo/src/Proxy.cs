namespace SysaTo
{
    /// <summary>
    /// To use proxy.
    /// </summary>
    public class Proxy
    {
        /// <summary>
        /// Wheter to use a proxy or not.
        /// </summary>
        public static bool active { get; set; }
        /// <summary>
        /// Address of the proxy.
        /// </summary>
        public static string address { get; set; }
        /// <summary>
        /// Port of the proxy.
        /// </summary>
        public static string port { get; set; }
        /// <summary>
        /// Password of the user of the proxy.
        /// </summary>
        public static string password { get; set; }
        /// <summary>
        /// User.
        /// </summary>
        public static string user { get; set; }
    }
}
