using System.Web;

namespace FT.TradingBL
{
    public static class SessionManager
    {
        /// <summary>
        /// The signed-in user from the session's "LoggedinUser" entry, null when there is none.
        /// </summary>
        public static User GetLoggedinUser
        {
            get { return HttpContext.Current.Session["LoggedinUser"] as User; }
        }
    }
}
