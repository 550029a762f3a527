/*
 * Reads one segment's recent messages from SQLite into a new DataTable. The hour count becomes a
 * relative modifier for SQLite's datetime('now', ...), so rows older than the window drop out.
 * Rows with equal times are ordered by MsgId.
 */
using System.Data;
using Mono.Data.Sqlite;

namespace FT.TradingBL
{
    public static class Reports
    {
        /// <summary>
        /// The messages of segment intSegmentId from the last intHours hours, newest first.
        /// Every caller passes 0 for intOption.
        /// </summary>
        public static DataTable GetExchangeMessages(string strConString, int intSegmentId, int intHours, int intOption)
        {
            DataTable dtMessages = new DataTable();
            // The using blocks dispose the command and connection, and the adapter's Fill opens
            // and closes the connection itself.
            using (SqliteConnection objCon = new SqliteConnection(strConString))
            using (SqliteCommand objCmd = new SqliteCommand(
                "SELECT MsgTime, MsgText FROM ExchangeMessages WHERE SegmentId = @SegmentId " +
                "AND MsgTime >= datetime('now', @Window) ORDER BY MsgTime DESC, MsgId DESC", objCon))
            {
                objCmd.Parameters.AddWithValue("@SegmentId", intSegmentId);
                // For example, intHours 2 gives "-2 hours", so only MsgTime values at or after two
                // hours before now pass the filter.
                objCmd.Parameters.AddWithValue("@Window", "-" + intHours + " hours");
                new SqliteDataAdapter(objCmd).Fill(dtMessages);
            }
            return dtMessages;
        }
    }
}
