using System.Web;

namespace FT.GenericBL
{
    public static class Utility
    {
        private static string UserAgent
        {
            get { return HttpContext.Current.Request.UserAgent ?? string.Empty; }
        }

        /// <summary>
        /// A phone: its user agent says "Mobile", as Android phones' and the iPhone's do.
        /// </summary>
        public static bool IsMobileDevice()
        {
            return UserAgent.Contains("Mobile");
        }

        /// <summary>
        /// A tablet: an iPad, or Android without "Mobile".
        /// </summary>
        public static bool IsTabletDevice()
        {
            return UserAgent.Contains("iPad") || (UserAgent.Contains("Android") && !UserAgent.Contains("Mobile"));
        }

        /// <summary>
        /// The link tag of the style sheet Styles/strName.css, for the page's head.
        /// </summary>
        public static string IncludeCSS(string strName)
        {
            return string.Format("<link href=\"{0}\" rel=\"stylesheet\" type=\"text/css\" />",
                VirtualPathUtility.ToAbsolute("~/Styles/" + strName + ".css"));
        }
    }
}
