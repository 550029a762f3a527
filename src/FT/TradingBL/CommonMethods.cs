using System.Data;

namespace FT.TradingBL
{
    public static class CommonMethods
    {
        /// <summary>
        /// Segment ids with the names the exchange-message links show.
        /// </summary>
        private static readonly object[,] arrSegments =
        {
            { 1, "NSE CASH" }, { 2, "NSE DERIVATIVES" }, { 4, "BSE DERIVATIVES" }, { 8, "BSE CASH" },
            { 16, "MCX" }, { 64, "NCDEX" }, { 256, "NSEL" }, { 512, "MSE CASH" }, { 1024, "MSE" },
            { 2048, "NSECDS" }, { 4096, "MSE DERIVATIVES" }, { 8192, "DSE" }, { 16384, "BSECOMM" },
            { 32768, "UCX" }, { 65536, "DGCX" }, { 262144, "BFX" }, { 536870912, "NSE-OTS" }
        };

        /// <summary>
        /// A row (Exchange, SegmentId) for each segment whose bit is set in intExchangesAllowed.
        /// </summary>
        public static DataTable GetExchangeswithMappedSegmentId(int intExchangesAllowed)
        {
            DataTable dtExchanges = new DataTable();
            dtExchanges.Columns.Add("Exchange", typeof(string));
            dtExchanges.Columns.Add("SegmentId", typeof(int));
            for (int i = 0; i < arrSegments.GetLength(0); i++)
            {
                if ((intExchangesAllowed & (int)arrSegments[i, 0]) != 0)
                {
                    dtExchanges.Rows.Add(arrSegments[i, 1], arrSegments[i, 0]);
                }
            }
            return dtExchanges;
        }
    }
}
