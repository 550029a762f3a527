using System.Web.UI.WebControls;

namespace FTWebControl
{
    /// <summary>
    /// The site's own controls, on the standard ones.
    /// </summary>
    public class FTWebLinkButton : LinkButton { }
    public class FTWebLabel : Label { }
    public class FTWebButton : Button { }
    public class FTWebRequiredFieldValidator : RequiredFieldValidator { }
    public class FTWebRegularExpressionValidator : RegularExpressionValidator { }
}
