using System.Globalization;

namespace FT.GenericBL
{
    public static class ResourceManager
    {
        private static readonly System.Resources.ResourceManager objColumnNames =
            new System.Resources.ResourceManager("FT.Resources.ColumnNames", typeof(ResourceManager).Assembly);

        /// <summary>
        /// The display name of a column for the current UI culture, from Resources/ColumnNames.resx.
        /// A name with no entry comes back as it is.
        /// </summary>
        public static string GetCultureSpecificNames(string strName)
        {
            return objColumnNames.GetString(strName, CultureInfo.CurrentUICulture) ?? strName;
        }
    }
}
