/// <summary>
/// Code-behind of UserControls/PopupHeader.ascx, the header of the site's popup pages.
/// </summary>
public class UserControls_PopupHeader : System.Web.UI.UserControl
{
}
