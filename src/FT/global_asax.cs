namespace ASP
{
    /// <summary>
    /// The application class. There is no Global.asax file: bin/App_global.asax.compiled and
    /// PrecompiledApp.config make Mono use this class for the application instance.
    /// </summary>
    public class global_asax : System.Web.HttpApplication
    {
    }
}
