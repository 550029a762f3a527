using System;
using System.Configuration;
using System.IO;
using System.Web;

namespace FT.GenericBL
{
    public static class ErrorLog
    {
        private static readonly object objLock = new object();

        /// <summary>
        /// Appends the error to the file that the ErrorLogPath setting names, relative to the site's
        /// folder, with the stack trace when blnStackTrace is set.
        /// </summary>
        public static void WriteLog(string strPage, string strMethod, bool blnStackTrace, Exception ex)
        {
            string strPath = Path.Combine(HttpRuntime.AppDomainAppPath, ConfigurationManager.AppSettings["ErrorLogPath"]);
            string strEntry = string.Format("{0:yyyy-MM-dd HH:mm:ss} {1} {2}: {3}: {4}{5}", DateTime.Now, strPage, strMethod,
                ex.GetType().FullName, ex.Message, Environment.NewLine);
            if (blnStackTrace)
            {
                strEntry += ex.StackTrace + Environment.NewLine;
            }
            lock (objLock)
            {
                File.AppendAllText(strPath, strEntry);
            }
        }
    }
}
