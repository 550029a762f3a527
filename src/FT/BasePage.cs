namespace FT
{
    /// <summary>
    /// Base class of the site's pages. It does not redirect: each page handles "no user" itself.
    /// </summary>
    public class BasePage : System.Web.UI.Page
    {
    }
}
