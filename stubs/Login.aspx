<%-- Sign-in stand-in: the real site signs users in through a service that is not here. This page
     puts a User with the mask ?ExchangesAllowed=N and the configured connection string into the
     session, where SessionManager reads it, and sends the browser on to ExchangeMessages.aspx. --%>
<%@ Page Language="C#" %>
<%@ Import Namespace="FT.TradingBL" %>
<script runat="server">
    protected void Page_Load(object sender, EventArgs e)
    {
        User objUser = new User();
        objUser.ExchangesAllowed = Convert.ToInt32(Request.QueryString["ExchangesAllowed"]);
        objUser.UserInfo = new UserInfo();
        objUser.UserInfo.OCProfileDBConString = System.Configuration.ConfigurationManager.ConnectionStrings["OCProfileDB"].ConnectionString;
        Session["LoggedinUser"] = objUser;
        Response.Redirect("~/ExchangeMessages.aspx");
    }
</script>
