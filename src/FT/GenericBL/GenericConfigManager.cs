using System.Configuration;

namespace FT.GenericBL
{
    public static class GenericConfigManager
    {
        /// <summary>
        /// Whether ErrorLog writes the stack trace, from the ExceptionStackTraceStatus setting.
        /// </summary>
        public static readonly bool EXCEPTION_STACKTRACE_STATUS =
            ConfigurationManager.AppSettings["ExceptionStackTraceStatus"] == "true";
    }
}
