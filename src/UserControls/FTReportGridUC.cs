using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net.Mail;
using System.Text;
using System.Web.UI;
using System.Web.UI.WebControls;

/// <summary>
/// Code-behind of UserControls/FTReportGridUC.ascx: a report grid of auto-generated columns with
/// paging, CSV export, print and e-mail. The page that holds it handles the grid's events.
/// </summary>
public class FTReportGridUC : System.Web.UI.UserControl
{
    protected GridView gvReport;
    protected ImageButton imgCSV;
    protected ImageButton imgPrint;
    protected TextBox txtEmail;
    protected Button btnEmail;

    public event EventHandler<GridViewRowEventArgs> gvRowEvent;
    public event EventHandler<GridViewPageEventArgs> gvPageEvent;
    public event EventHandler<ImageClickEventArgs> gvExportEvent;
    public event EventHandler<EventArgs> gvEmailEvent;

    public GridView ReportGrid { get { return gvReport; } }

    /// <summary>
    /// Turns paging on or off; a grid already bound is bound again, so the rows on screen follow.
    /// </summary>
    public bool GridPaging
    {
        set
        {
            gvReport.AllowPaging = value;
            if (gvReport.DataSource != null) gvReport.DataBind();
        }
    }

    public int BorderWidth { set { gvReport.BorderWidth = Unit.Pixel(value); } }
    public bool CSVReport { set { imgCSV.Visible = value; } }
    public bool PrintReport { set { imgPrint.Visible = value; } }
    public string EmailSubject { get; set; }

    protected void gvReport_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (gvRowEvent != null) gvRowEvent(this, e);
    }

    protected void gvReport_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {
        if (gvPageEvent != null) gvPageEvent(this, e);
    }

    protected void imgCSV_Click(object sender, ImageClickEventArgs e)
    {
        if (gvExportEvent != null) gvExportEvent(this, e);
    }

    protected void btnEmail_Click(object sender, EventArgs e)
    {
        if (gvEmailEvent != null) gvEmailEvent(this, e);
    }

    /// <summary>
    /// Binds the grid to dtReport; null binds an empty grid.
    /// </summary>
    public void BindReportGrid(DataTable dtReport)
    {
        gvReport.DataSource = dtReport;
        gvReport.DataBind();
    }

    public void ReportGridPageChange(DataTable dtReport, int intPageIndex)
    {
        gvReport.PageIndex = intPageIndex;
        BindReportGrid(dtReport);
    }

    /// <summary>
    /// The tab indexes of the CSV and print buttons.
    /// </summary>
    public void SetTabIndexes(short shtCSV, short shtPrint)
    {
        imgCSV.TabIndex = shtCSV;
        imgPrint.TabIndex = shtPrint;
    }

    /// <summary>
    /// Answers the request with dtReport as the CSV download strName.csv, header and all rows.
    /// The page's own output is suppressed after it.
    /// </summary>
    public void ExportReportGrid(StringWriter objWriter, DataTable dtReport, string strName)
    {
        StringBuilder sbCSV = new StringBuilder(CSVLine(dtReport.Columns.Cast<DataColumn>().Select(dc => dc.ColumnName)));
        foreach (DataRow drReport in dtReport.Rows)
        {
            sbCSV.Append(CSVLine(drReport.ItemArray));
        }
        Response.Clear();
        Response.ContentType = "text/csv";
        Response.AddHeader("Content-Disposition", "attachment; filename=" + strName + ".csv");
        Response.Write(sbCSV.ToString());
        Response.Flush();
        Response.SuppressContent = true;
        Context.ApplicationInstance.CompleteRequest();
    }

    /// <summary>
    /// One CSV line: each value quoted, its quotes doubled.
    /// </summary>
    private static string CSVLine(IEnumerable<object> objValues)
    {
        return string.Join(",", objValues.Select(o => "\"" + o.ToString().Replace("\"", "\"\"") + "\"")) + "\r\n";
    }

    /// <summary>
    /// Sends the grid's HTML, as rendered into objWriter, as an HTML mail with EmailSubject to the
    /// address typed. Host, port and sender come from Web.config's mailSettings.
    /// </summary>
    public void EmailReportGrid(StringWriter objWriter, DataTable dtReport)
    {
        using (MailMessage objMail = new MailMessage())
        using (SmtpClient objSmtp = new SmtpClient())
        {
            objMail.To.Add(txtEmail.Text.Trim());
            objMail.Subject = EmailSubject;
            objMail.Body = objWriter.ToString();
            objMail.IsBodyHtml = true;
            objSmtp.Send(objMail);
        }
    }
}
