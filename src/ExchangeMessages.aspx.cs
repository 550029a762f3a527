/*
 * Shows exchange messages for one market segment over a window of recent hours in a report grid.
 * Page_Load chooses one of two layouts from the iFlag query value and attaches the grid's row,
 * page, export and e-mail handlers. On first load it also fills the exchange drop-down and turns
 * on a link for each segment the user is allowed. The Submit button and each link query the
 * messages and bind the grid; a link also saves its segment id in ViewState. Paging, export and
 * e-mail all re-run BindExchangeMessages, which reads strFlag, the drop-down or the saved id, and
 * the hours box, so Page_Load must already have set strFlag.
 */
using System;
using FT;
using FT.GenericBL;
using FT.TradingBL;
using GenericBL = FT.GenericBL;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Web.Profile;
using System.IO;


    /// <summary>
    /// One instance serves one request, so every field below starts fresh each time. Only ViewState
    /// and the session carry values from one postback to the next, and the session interface gives
    /// the page access to the session.
    /// </summary>
    public class ExchangeMessages : FT.BasePage, System.Web.SessionState.IRequiresSessionState
    {
        #region Controls
        protected UserControls_PopupHeader PopupHeader1;
        protected FTWebControl.FTWebLinkButton lnkNseCash;
        protected FTWebControl.FTWebLinkButton lnkNseDer;
        protected FTWebControl.FTWebLinkButton lnkBseCash;
        protected FTWebControl.FTWebLinkButton lnkBseDer;
        protected FTWebControl.FTWebLinkButton lnkMcxFut;
        protected FTWebControl.FTWebLinkButton lnkNCDEXFut;
        protected FTWebControl.FTWebLinkButton lnkNSELSpt;
        protected FTWebControl.FTWebLinkButton lnkMCXSXCurFut;
        protected FTWebControl.FTWebLinkButton lnkMCXSXEq;
        protected FTWebControl.FTWebLinkButton lnkMCXSXFao;
        protected FTWebControl.FTWebLinkButton lnkDSEEQ;
        protected FTWebControl.FTWebLinkButton lnkNMCEFUT;
        protected FTWebControl.FTWebLinkButton lnkNSECDS;
        protected FTWebControl.FTWebLinkButton lnkUCXFUT;
        protected FTWebControl.FTWebLinkButton lnkDGCXFUT;
        protected FTWebControl.FTWebLinkButton lnkBFXFUT;
        protected FTWebControl.FTWebLinkButton lnkNSEOTS;
        protected System.Web.UI.HtmlControls.HtmlGenericControl dvExch;
        protected FTWebControl.FTWebLabel dvMsg;
        protected FTWebControl.FTWebLabel FTWebLabel1;
        protected System.Web.UI.WebControls.DropDownList cmbExchange;
        protected FTWebControl.FTWebLabel FTWebLabel2;
        protected System.Web.UI.WebControls.TextBox txtHrs;
        protected FTWebControl.FTWebButton btnSubmit;
        protected System.Web.UI.HtmlControls.HtmlGenericControl dvComp;
        protected FTWebControl.FTWebLabel lblExchMsg;
        protected System.Web.UI.HtmlControls.HtmlGenericControl dvExchMsg;
        protected System.Web.UI.WebControls.ValidationSummary exchMsgValSummary;
        protected FTWebControl.FTWebRequiredFieldValidator rfvExchange;
        protected FTWebControl.FTWebRegularExpressionValidator revHrs;
        protected FTReportGridUC FTReportGridUC1;
        protected System.Web.UI.HtmlControls.HtmlForm frmExchangeMessages;
        #endregion

        #region Properties

        /// <summary>
        /// Typed view of the request's profile; the cast throws InvalidCastException if the
        /// configured profile is not a DefaultProfile.
        /// </summary>
        protected global::System.Web.Profile.DefaultProfile Profile
        {
            get
            {
                return (global::System.Web.Profile.DefaultProfile)this.Context.Profile;
            }
        }

        /// <summary>
        /// Typed view of the running application object; the cast throws if the application
        /// instance is not of the global_asax type.
        /// </summary>
        protected global::ASP.global_asax ApplicationInstance
        {
            get
            {
                return (global::ASP.global_asax)this.Context.ApplicationInstance;
            }
        }
        #endregion

        #region Variables
        /// <summary>
        /// Session user read in Page_Load. BindExchangeMessages reads it again if it is still null,
        /// for example when Page_Load threw before the assignment.
        /// </summary>
        private FT.TradingBL.User objUser;
        /// <summary>
        /// Set on every load from Utility; when either flag is true, the grid's CSV and print
        /// options are turned off.
        /// </summary>
        protected bool IsMobileRequest;
        protected bool IsTabletRequest;
        /// <summary>
        /// Hour window passed to the query, starting at 1 on each request. Only
        /// BindExchangeMessages overwrites it, from the hours box.
        /// </summary>
        private int _intLastNoOfHours = 1;
        /// <summary>
        /// Trimmed, HTML-decoded iFlag value. "0" selects the layout that reads the segment saved
        /// by a link. Any other value selects the drop-down layout, including the empty default
        /// when iFlag is absent.
        /// </summary>
        protected string strFlag = string.Empty;
        /// <summary>
        /// Style include text from Utility.IncludeCSS("Grid"), rebuilt on every load.
        /// </summary>
        protected string strCSS = string.Empty;
        #endregion

        #region Events
        protected void Page_Load(object sender, System.EventArgs e)
        {
            // One try covers the whole load, so an exception at any step is logged and every later
            // step is skipped for this request, including attaching the grid handlers.
            try
            {
                this.IsMobileRequest = Utility.IsMobileDevice();
                this.IsTabletRequest = Utility.IsTabletDevice();

                strCSS = Utility.IncludeCSS("Grid");

                if (this.IsTabletRequest || this.IsMobileRequest)
                {
                    FTReportGridUC1.CSVReport = false;
                    FTReportGridUC1.PrintReport = false;
                }

                // Event subscriptions are not kept between requests, so they are attached on every
                // load, postbacks included. The grid raises these events after Load during a
                // postback and needs the handlers to be in place by then.
                FTReportGridUC1.gvRowEvent += new System.EventHandler<GridViewRowEventArgs>(this.FTReportGridUC1_gvRowEvent);
                FTReportGridUC1.gvPageEvent += new EventHandler<GridViewPageEventArgs>(this.FTReportGridUC1_gvPageEvent);
                FTReportGridUC1.gvExportEvent += new EventHandler<ImageClickEventArgs>(this.FTReportGridUC1_gvExportEvent);
                FTReportGridUC1.gvEmailEvent += new EventHandler<EventArgs>(FTReportGridUC1_gvEmailEvent);
                // Client-side key filter that calls a NumericOnly script function. On the server
                // the hours are still parsed with Convert.ToInt32.
                txtHrs.Attributes.Add("onkeypress", "javascript:return NumericOnly(event);");

                objUser = SessionManager.GetLoggedinUser;

                // With no query string at all, or with one that has no iFlag (so strFlag stays
                // empty), the drop-down layout is used.
                if (Request.QueryString.Count > 0)
                {
                    if (Request.QueryString["iFlag"]!=null)
                    {
                        strFlag = HttpUtility.HtmlDecode(Request.QueryString["iFlag"]).Trim();
                    }
                    
                    // Link layout: dvExch is shown and the drop-down parts are hidden. dvExchMsg
                    // is not touched on this path, so it keeps its markup visibility.
                    if (strFlag == "0")
                    {                       
                        dvMsg.Visible = false;
                        dvComp.Visible = false;                      
                        dvExch.Visible = true;
                        
                    }
                    else
                    {                       
                        // Drop-down layout, the same settings as the no-query branch below.
                        dvMsg.Visible = true;
                        dvComp.Visible = true;
                        dvExch.Visible = false;
                        dvExchMsg.Visible = false;
                        
                    }
                }
                else
                {                   
                    dvMsg.Visible = true;
                    dvComp.Visible = true;
                    dvExch.Visible = false;
                    dvExchMsg.Visible = false;
                    
                }
                

                // With no session user, the drop-down is not bound and no link is turned on.
                if (objUser != null)
                {
                    // Binding runs only on first load. On postback the drop-down keeps its items
                    // through ViewState, and binding again could lose the posted selection before
                    // btnSubmit_Click reads SelectedValue.
                    if (!Page.IsPostBack)
                    {
                        // Each row carries an Exchange name shown in the list and a SegmentId used
                        // as the item value and by EnableExchLink.
                        DataTable dtexchanges = CommonMethods.GetExchangeswithMappedSegmentId(objUser.ExchangesAllowed);
                        cmbExchange.DataSource = dtexchanges;
                        cmbExchange.DataTextField = "Exchange";
                        cmbExchange.DataValueField = "SegmentId";
                        cmbExchange.DataBind();

                        cmbExchange.Focus();
                        EnableExchLink(dtexchanges);
                        FTReportGridUC1.SetTabIndexes(4, 5);
                    }
                }
            }

            catch (Exception ex)
            {
                ErrorLog.WriteLog("ExchangeMessages.aspx", "Page_Load", GenericBL.GenericConfigManager.EXCEPTION_STACKTRACE_STATUS, ex);
            }
        }

        #region Methods
        #region Public Methods
            /// <summary>
            /// Turns on the link for each SegmentId in the table, compared as text; for example, a
            /// row with SegmentId 8 makes lnkBseCash visible. It only ever sets Visible to true.
            /// Ids with no matching branch are ignored, a repeated id changes nothing, and a link
            /// with no row keeps its markup visibility. A table without a SegmentId column throws
            /// on the first row; the error is logged.
            /// </summary>
            public void EnableExchLink(DataTable dtExch)
            {
                try
                {
                    string strValue;
                    foreach (DataRow drExch in dtExch.Rows)
                    {
                        // A DBNull cell gives an empty string here, which matches no branch.
                        strValue=drExch["SegmentId"].ToString();         
                        // These are separate ifs, not else-ifs, but every compared string is
                        // different, so one row turns on at most one link.
                        if (strValue == "1")
                        {
                            lnkNseCash.Visible = true;
                        }
                        if (strValue == "2")
                        {
                            lnkNseDer.Visible = true;
                        }
                        if (strValue == "8")
                        {
                            lnkBseCash.Visible = true;
                        }
                        if (strValue == "4")
                        {
                            lnkBseDer.Visible = true;
                        }
                        if (strValue == "16")
                        {
                            lnkMcxFut.Visible = true;
                        }
                        if (strValue == "65536")
                        {
                            lnkDGCXFUT.Visible = true;
                        }
                        if (strValue == "262144")
                        {
                            lnkBFXFUT.Visible = true;
                        }
                        if (strValue == "32768")
                        {
                            lnkUCXFUT.Visible = true;
                        }
                        if (strValue == "64")
                        {
                            lnkNCDEXFut.Visible = true;
                        }
                        if (strValue == "1024")
                        {
                            lnkMCXSXCurFut.Visible = true;
                        }
                        if (strValue=="512")
                        {
                            lnkMCXSXEq.Visible = true;
                        }
                        if (strValue=="4096")
                        {
                            lnkMCXSXFao.Visible = true;
                        }
                        if (strValue=="8192")
                        {
                            lnkDSEEQ.Visible = true;
                        }
                        if (strValue=="16384")
                        {
                            lnkNMCEFUT.Visible = true;
                        }
                        if (strValue == "256")
                        {
                            lnkNSELSpt.Visible = true;
                        }
                        if (strValue == "2048")
                        {
                            lnkNSECDS.Visible = true;
                        }
                        if (strValue == "536870912")
                        {
                            lnkNSEOTS.Visible = true;
                        }

                    }
                }
                catch (Exception ex)
                {
                    ErrorLog.WriteLog("ExchangeMessages.aspx", "EnableExchLink", GenericBL.GenericConfigManager.EXCEPTION_STACKTRACE_STATUS, ex);
                }
            }
        #endregion

        #region Private Methods
        /// <summary>
        /// Runs the query for the current request and returns the table, or null if any step throws
        /// (the error is logged). Submit, paging, export and e-mail all come here, so each uses the
        /// current drop-down or saved segment and the current hours box, not the values of an
        /// earlier query.
        /// </summary>
        private DataTable BindExchangeMessages()
        {
            DataTable dtExchMsgs = null;
            try
            {
                int intExchId;

                // strFlag is set by Page_Load from this request's query string, so the segment
                // source follows the current layout.
                if (strFlag != "0")
                {
                    intExchId = Convert.ToInt32(cmbExchange.SelectedValue);
                }
                else
                {
                    // Only the link handlers write this ViewState entry. Before any link has been
                    // clicked the entry is absent, ToString throws, and the method logs the error
                    // and returns null.
                    intExchId = Convert.ToInt32(this.ViewState["_intLastExchangeID"].ToString());
                }

                // Reset to the default before parsing: an empty box gives 1 and "6" gives 6. Text
                // that is not an integer makes Convert.ToInt32 throw, which ends in the catch with
                // a null result.
                _intLastNoOfHours = 1;
                if (txtHrs.Text.Length > 0)
                {
                    _intLastNoOfHours = Convert.ToInt32(txtHrs.Text);
                }
                
                // If the session has no user either, reading UserInfo below throws and the error
                // is logged.
                if (objUser == null)
                {
                    objUser = SessionManager.GetLoggedinUser;
                }

                dtExchMsgs = Reports.GetExchangeMessages(objUser.UserInfo.OCProfileDBConString, intExchId, _intLastNoOfHours, 0);
            }
            catch (Exception ex)
            {
                ErrorLog.WriteLog("ExchangeMessages.aspx", "BindExchangeMessages", GenericBL.GenericConfigManager.EXCEPTION_STACKTRACE_STATUS, ex);
            }

            return dtExchMsgs;
        }


        #endregion
        #endregion

        #region Control Events
        /// <summary>
        /// Runs after Page_Load, so strFlag is already set. The result, null after a failure, goes
        /// straight to the grid, and focus returns to the drop-down.
        /// </summary>
        protected void btnSubmit_Click(object sender, System.EventArgs e)
        {
            FTReportGridUC1.BindReportGrid(BindExchangeMessages());

            cmbExchange.Focus();
        }

        /// <summary>
        /// Change to first row of Report Grid(Heading row) to the culture specified names...
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FTReportGridUC1_gvRowEvent(object sender, GridViewRowEventArgs e)
        {
            // Only the header row is rewritten; data rows keep their values. Each header cell's
            // current text is looked up through ResourceManager and replaced by the name it
            // returns.
            if (e.Row.RowType == DataControlRowType.Header)
            {
                for (int iCols = 0; iCols < e.Row.Cells.Count; iCols++)
                {
                    String strColumnName = ResourceManager.GetCultureSpecificNames(e.Row.Cells[iCols].Text);

                    e.Row.Cells[iCols].Text = strColumnName;
                }
            }
        }

        /// <summary>
        /// Changing page runs the query again rather than reusing earlier rows, so the new page
        /// reflects the current hours box and segment. The requested index is passed along with the
        /// fresh table.
        /// </summary>
        private void FTReportGridUC1_gvPageEvent(object sender, GridViewPageEventArgs e)
        {
            try
            {
                FTReportGridUC1.ReportGridPageChange(BindExchangeMessages(), e.NewPageIndex);
            }
            catch (Exception ex)
            {
                ErrorLog.WriteLog("ExchangeMessages.aspx", "FTReportGridUC1_gvPageEvent", GenericBL.GenericConfigManager.EXCEPTION_STACKTRACE_STATUS, ex);
            }
        }


        private void FTReportGridUC1_gvExportEvent(object sender, ImageClickEventArgs e)
        {
            try
            {
                // Paging is off while binding and rendering, so the HTML holds every row and not
                // just one page. It is turned back on after rendering, before the export call.
                FTReportGridUC1.GridPaging = false;
                // Border width 1 is applied to the rendered table.
                FTReportGridUC1.BorderWidth = 1;
                DataTable dtRepGrid = BindExchangeMessages();
                FTReportGridUC1.BindReportGrid(dtRepGrid);
                System.IO.StringWriter _stringWrite = new System.IO.StringWriter();
                System.Web.UI.HtmlTextWriter htmlWrite = new HtmlTextWriter(_stringWrite);
                // Renders the grid into a string rather than the response. This call depends on
                // the empty VerifyRenderingInServerForm override below.
                FTReportGridUC1.ReportGrid.RenderControl(htmlWrite);
                FTReportGridUC1.GridPaging = true;

                // The rendered HTML and the same table go to the grid's export together with the
                // name "ExchangeMessages".
                FTReportGridUC1.ExportReportGrid(_stringWrite, dtRepGrid, "ExchangeMessages");
            }
            catch (Exception ex)
            {
                ErrorLog.WriteLog("ExchangeMessages.aspx", "FTReportGridUC1_gvExportEvent", GenericBL.GenericConfigManager.EXCEPTION_STACKTRACE_STATUS, ex);
            }
        }

        /// <summary>
        /// Left empty so that rendering the grid on its own does not raise the HttpException
        /// ASP.NET throws for a server control rendered outside a runat=server form. Export and
        /// e-mail both rely on this.
        /// </summary>
        public override void VerifyRenderingInServerForm(Control control)
        {
        }

        /// <summary>
        /// Same render-to-string steps as the export handler, but without the border change. It
        /// then sends the HTML and table with a fixed subject and closes the writer after sending.
        /// </summary>
        void FTReportGridUC1_gvEmailEvent(object sender, EventArgs e)
        {
            try
            {
                FTReportGridUC1.GridPaging = false;
                DataTable dtRepGrid = BindExchangeMessages();
                FTReportGridUC1.BindReportGrid(dtRepGrid);

                System.IO.StringWriter _stringWrite = new System.IO.StringWriter();
                System.Web.UI.HtmlTextWriter htmlWrite = new HtmlTextWriter(_stringWrite);
                FTReportGridUC1.ReportGrid.RenderControl(htmlWrite);
                FTReportGridUC1.GridPaging = true;

                FTReportGridUC1.EmailSubject = "Exchange Messages";
                FTReportGridUC1.EmailReportGrid(_stringWrite, dtRepGrid);

                _stringWrite.Close();
            }
            catch (Exception ex)
            {
                ErrorLog.WriteLog("ExchangeMessages.aspx", "FTReportGridUC1_gvEmailEvent", GenericBL.GenericConfigManager.EXCEPTION_STACKTRACE_STATUS, ex);
            }
        }
        #endregion
        #endregion

        #region Button Events
        /// <summary>
        /// Each link handler queries its own fixed segment id. It saves that id in ViewState so
        /// that later paging, export and e-mail re-query the same segment, and it sets the caption.
        /// The hour count is the field value, which is 1 at this point in the request. A failure, such
        /// as a click once the session has ended, is logged and the page still renders.
        /// </summary>
        protected void lnkNseCash_Click(object sender, EventArgs e)
        {
            try
            {
                DataTable dtExchMsgs = null;

                // The grid is bound before the ViewState write, so if the query or binding throws,
                // the previously saved id and caption stay as they were.
                dtExchMsgs = Reports.GetExchangeMessages(SessionManager.GetLoggedinUser.UserInfo.OCProfileDBConString, 1, _intLastNoOfHours, 0);
                FTReportGridUC1.BindReportGrid(dtExchMsgs);
            
                this.ViewState["_intLastExchangeID"] = 1; //for NSE CASH... 
                // The caption text is set by each handler itself, not taken from the drop-down's
                // Exchange name.
                lblExchMsg.Text = "NSE CASH";          
            }
            catch (Exception ex)
            {
                ErrorLog.WriteLog("ExchangeMessages.aspx", "lnkNseCash_Click", GenericBL.GenericConfigManager.EXCEPTION_STACKTRACE_STATUS, ex);
            }
        }

        /// <summary>
        /// Segment 2, the id EnableExchLink checks to show lnkNseDer; same steps as
        /// lnkNseCash_Click.
        /// </summary>
        protected void lnkNseDer_Click(object sender, EventArgs e)
        {
            try
            {
                DataTable dtExchMsgs = null;

                dtExchMsgs = Reports.GetExchangeMessages(SessionManager.GetLoggedinUser.UserInfo.OCProfileDBConString, 2, _intLastNoOfHours, 0);
                FTReportGridUC1.BindReportGrid(dtExchMsgs);
         
                this.ViewState["_intLastExchangeID"] = 2; //for NSE DERIVATIVES...
                lblExchMsg.Text = "NSE DERIVATIVES";   
            }
            catch (Exception ex)
            {
                ErrorLog.WriteLog("ExchangeMessages.aspx", "lnkNseDer_Click", GenericBL.GenericConfigManager.EXCEPTION_STACKTRACE_STATUS, ex);
            }
        }

        /// <summary>
        /// Segment 8, the id EnableExchLink checks to show lnkBseCash; same steps as
        /// lnkNseCash_Click.
        /// </summary>
        protected void lnkBseCash_Click(object sender, EventArgs e)
        {
            try
            {
                DataTable dtExchMsgs = null;

                dtExchMsgs = Reports.GetExchangeMessages(SessionManager.GetLoggedinUser.UserInfo.OCProfileDBConString, 8, _intLastNoOfHours, 0);
                FTReportGridUC1.BindReportGrid(dtExchMsgs);
            
                this.ViewState["_intLastExchangeID"] = 8; //for BSE CASH...
                lblExchMsg.Text = "BSE CASH";   
            }
            catch (Exception ex)
            {
                ErrorLog.WriteLog("ExchangeMessages.aspx", "lnkBseCash_Click", GenericBL.GenericConfigManager.EXCEPTION_STACKTRACE_STATUS, ex);
            }
        }

        /// <summary>
        /// Segment 4, the id EnableExchLink checks to show lnkBseDer; same steps as
        /// lnkNseCash_Click.
        /// </summary>
        protected void lnkBseDer_Click(object sender, EventArgs e)
        {
            try
            {
                DataTable dtExchMsgs = null;

                dtExchMsgs = Reports.GetExchangeMessages(SessionManager.GetLoggedinUser.UserInfo.OCProfileDBConString, 4, _intLastNoOfHours, 0);
                FTReportGridUC1.BindReportGrid(dtExchMsgs);
            
                this.ViewState["_intLastExchangeID"] = 4; //for BSE DERIVATIVES...
                lblExchMsg.Text = "BSE DERIVATIVES";   
            }
            catch (Exception ex)
            {
                ErrorLog.WriteLog("ExchangeMessages.aspx", "lnkBseDer_Click", GenericBL.GenericConfigManager.EXCEPTION_STACKTRACE_STATUS, ex);
            }
        }

        /// <summary>
        /// Segment 16, the id EnableExchLink checks to show lnkMcxFut; the saved id and the query
        /// id must stay equal so paging shows the same segment.
        /// </summary>
        protected void lnkMcxFut_Click(object sender, EventArgs e)
        {
            try
            {
                DataTable dtExchMsgs = null;

                dtExchMsgs = Reports.GetExchangeMessages(SessionManager.GetLoggedinUser.UserInfo.OCProfileDBConString, 16, _intLastNoOfHours, 0);
                FTReportGridUC1.BindReportGrid(dtExchMsgs);
                this.ViewState["_intLastExchangeID"] = 16; //for MCX...
                lblExchMsg.Text = "MCX";   
            }
            catch (Exception ex)
            {
                ErrorLog.WriteLog("ExchangeMessages.aspx", "lnkMcxFut_Click", GenericBL.GenericConfigManager.EXCEPTION_STACKTRACE_STATUS, ex);
            }
        }

        /// <summary>
        /// Segment 65536, the id EnableExchLink checks to show lnkDGCXFUT; same bind-then-save
        /// order as the other link handlers.
        /// </summary>
        protected void lnkDGCXFut_Click(object sender, EventArgs e)
        {
            try
            {
                DataTable dtExchMsgs = null;

                dtExchMsgs = Reports.GetExchangeMessages(SessionManager.GetLoggedinUser.UserInfo.OCProfileDBConString, 65536, _intLastNoOfHours, 0);
                FTReportGridUC1.BindReportGrid(dtExchMsgs);
                this.ViewState["_intLastExchangeID"] = 65536; //for DGCX...
                lblExchMsg.Text = "DGCX";   
            }
            catch (Exception ex)
            {
                ErrorLog.WriteLog("ExchangeMessages.aspx", "lnkDGCXFut_Click", GenericBL.GenericConfigManager.EXCEPTION_STACKTRACE_STATUS, ex);
            }
        }

        /// <summary>
        /// Segment 262144, the id EnableExchLink checks to show lnkBFXFUT; same steps as the other
        /// link handlers.
        /// </summary>
        protected void lnkBFXFut_Click(object sender, EventArgs e)
        {
            try
            {
                DataTable dtExchMsgs = null;

                dtExchMsgs = Reports.GetExchangeMessages(SessionManager.GetLoggedinUser.UserInfo.OCProfileDBConString, 262144, _intLastNoOfHours, 0);
                FTReportGridUC1.BindReportGrid(dtExchMsgs);

                this.ViewState["_intLastExchangeID"] = 262144; //for BFX...
                lblExchMsg.Text = "BFX";   
            }
            catch (Exception ex)
            {
                ErrorLog.WriteLog("ExchangeMessages.aspx", "lnkBFXFut_Click", GenericBL.GenericConfigManager.EXCEPTION_STACKTRACE_STATUS, ex);
            }
        }

        /// <summary>
        /// Segment 536870912, the id EnableExchLink checks to show lnkNSEOTS. The value fits in an
        /// int, which the later Convert.ToInt32 of the saved id needs.
        /// </summary>
        protected void lnkNSEOTS_Click(object sender, EventArgs e)
        {
            try
            {
                DataTable dtExchMsgs = null;

                dtExchMsgs = Reports.GetExchangeMessages(SessionManager.GetLoggedinUser.UserInfo.OCProfileDBConString, 536870912, _intLastNoOfHours, 0);
                FTReportGridUC1.BindReportGrid(dtExchMsgs);

                this.ViewState["_intLastExchangeID"] = 536870912; //for NSE-OTS...
                lblExchMsg.Text = "NSE-OTS";
            }
            catch (Exception ex)
            {
                ErrorLog.WriteLog("ExchangeMessages.aspx", "lnkNSEOTS_Click", GenericBL.GenericConfigManager.EXCEPTION_STACKTRACE_STATUS, ex);
            }
        }

        /// <summary>
        /// Segment 32768, the id EnableExchLink checks to show lnkUCXFUT; same steps as the other
        /// link handlers.
        /// </summary>
        protected void lnkUCXFut_Click(object sender, EventArgs e)
        {
            try
            {
                DataTable dtExchMsgs = null;

                dtExchMsgs = Reports.GetExchangeMessages(SessionManager.GetLoggedinUser.UserInfo.OCProfileDBConString, 32768, _intLastNoOfHours, 0);
                FTReportGridUC1.BindReportGrid(dtExchMsgs);
                this.ViewState["_intLastExchangeID"] = 32768; //for UCX...
                lblExchMsg.Text = "UCX";   
            }
            catch (Exception ex)
            {
                ErrorLog.WriteLog("ExchangeMessages.aspx", "lnkUCXFut_Click", GenericBL.GenericConfigManager.EXCEPTION_STACKTRACE_STATUS, ex);
            }
        }

        /// <summary>
        /// Segment 64, the id EnableExchLink checks to show lnkNCDEXFut; same steps as the other
        /// link handlers.
        /// </summary>
        protected void lnkNCDEXFut_Click(object sender, EventArgs e)
        {
            try
            {
                DataTable dtExchMsgs = null;

                dtExchMsgs = Reports.GetExchangeMessages(SessionManager.GetLoggedinUser.UserInfo.OCProfileDBConString, 64, _intLastNoOfHours, 0);
                FTReportGridUC1.BindReportGrid(dtExchMsgs);
                this.ViewState["_intLastExchangeID"] = 64; //for NCDEX...
                lblExchMsg.Text = "NCDEX";   
            }
            catch (Exception ex)
            {
                ErrorLog.WriteLog("ExchangeMessages.aspx", "lnkNCDEXFut_Click", GenericBL.GenericConfigManager.EXCEPTION_STACKTRACE_STATUS, ex);
            }
        }

        /// <summary>
        /// Segment 1024, the id EnableExchLink checks to show lnkMCXSXCurFut; the caption is the
        /// handler's own text.
        /// </summary>
        protected void lnkMCXSXCurFut_Click(object sender, EventArgs e)
        {
            try
            {
                DataTable dtExchMsgs = null;

                dtExchMsgs = Reports.GetExchangeMessages(SessionManager.GetLoggedinUser.UserInfo.OCProfileDBConString, 1024, _intLastNoOfHours, 0);
                FTReportGridUC1.BindReportGrid(dtExchMsgs);
                this.ViewState["_intLastExchangeID"] = 1024; //for MCXSXCur...
                lblExchMsg.Text = "MSE";   
            }
            catch (Exception ex)
            {
                ErrorLog.WriteLog("ExchangeMessages.aspx", "lnkMCXSXCurFut_Click", GenericBL.GenericConfigManager.EXCEPTION_STACKTRACE_STATUS, ex);
            }
        }

        /// <summary>
        /// Segment 2048, the id EnableExchLink checks to show lnkNSECDS; same steps as the other
        /// link handlers.
        /// </summary>
        protected void lnkNSECDS_Click(object sender, EventArgs e)
        {
            try
            {
                DataTable dtExchMsgs = null;

                dtExchMsgs = Reports.GetExchangeMessages(SessionManager.GetLoggedinUser.UserInfo.OCProfileDBConString, 2048, _intLastNoOfHours, 0);
                FTReportGridUC1.BindReportGrid(dtExchMsgs);
                this.ViewState["_intLastExchangeID"] = 2048; //for NSECDS...
                lblExchMsg.Text = "NSECDS";   
            }
            catch (Exception ex)
            {
                ErrorLog.WriteLog("ExchangeMessages.aspx", "lnkNSECDS_Click", GenericBL.GenericConfigManager.EXCEPTION_STACKTRACE_STATUS, ex);
            }
        }

        /// <summary>
        /// Segment 512, the id EnableExchLink checks to show lnkMCXSXEq; the caption is the
        /// handler's own text.
        /// </summary>
        protected void lnkMCXSXEq_Click(object sender, EventArgs e)
        {
            try
            {
                DataTable dtExchMsgs = null;

                dtExchMsgs = Reports.GetExchangeMessages(SessionManager.GetLoggedinUser.UserInfo.OCProfileDBConString, 512, _intLastNoOfHours, 0);
                FTReportGridUC1.BindReportGrid(dtExchMsgs);
                this.ViewState["_intLastExchangeID"] = 512; //for MCXSXEq...
                lblExchMsg.Text = "MSE CASH";   
            }
            catch (Exception ex)
            {
                ErrorLog.WriteLog("ExchangeMessages.aspx", "lnkMCXSXEq_Click", GenericBL.GenericConfigManager.EXCEPTION_STACKTRACE_STATUS, ex);
            }
        }

        /// <summary>
        /// Segment 4096, the id EnableExchLink checks to show lnkMCXSXFao; same steps as the other
        /// link handlers.
        /// </summary>
        protected void lnkMCXSXFao_Click(object sender, EventArgs e)
        {
            try
            {
                DataTable dtExchMsgs = null;
                dtExchMsgs = Reports.GetExchangeMessages(SessionManager.GetLoggedinUser.UserInfo.OCProfileDBConString, 4096, _intLastNoOfHours, 0);
                FTReportGridUC1.BindReportGrid(dtExchMsgs);
                this.ViewState["_intLastExchangeID"] = 4096; //for MCXSXFao...
                lblExchMsg.Text = "MSE DERIVATIVES";   
            }
            catch (Exception ex)
            {
                ErrorLog.WriteLog("ExchangeMessages.aspx", "lnkMCXSXFao_Click", GenericBL.GenericConfigManager.EXCEPTION_STACKTRACE_STATUS, ex);
            }
        }

        /// <summary>
        /// Segment 8192, the id EnableExchLink checks to show lnkDSEEQ; same steps as the other
        /// link handlers.
        /// </summary>
        protected void lnkDSEEQ_Click(object sender, EventArgs e)
        {
            try
            {
                DataTable dtExchMsgs = null;

                dtExchMsgs = Reports.GetExchangeMessages(SessionManager.GetLoggedinUser.UserInfo.OCProfileDBConString, 8192, _intLastNoOfHours, 0);
                FTReportGridUC1.BindReportGrid(dtExchMsgs);
                this.ViewState["_intLastExchangeID"] = 8192; //for DSEEQ...
                lblExchMsg.Text = "DSE";   
            }
            catch (Exception ex)
            {
                ErrorLog.WriteLog("ExchangeMessages.aspx", "lnkDSEEQ_Click", GenericBL.GenericConfigManager.EXCEPTION_STACKTRACE_STATUS, ex);
            }
        }

        /// <summary>
        /// Segment 16384, the id EnableExchLink checks to show lnkNMCEFUT; the caption is the
        /// handler's own text.
        /// </summary>
        protected void lnkNMCEFUT_Click(object sender, EventArgs e)
        {
            try
            {
                DataTable dtExchMsgs = null;
                dtExchMsgs = Reports.GetExchangeMessages(SessionManager.GetLoggedinUser.UserInfo.OCProfileDBConString, 16384, _intLastNoOfHours, 0);
                FTReportGridUC1.BindReportGrid(dtExchMsgs);
                this.ViewState["_intLastExchangeID"] = 16384; //for NMCEFUT...
                lblExchMsg.Text = "BSECOMM";   
            }
            catch (Exception ex)
            {
                ErrorLog.WriteLog("ExchangeMessages.aspx", "lnkNMCEFUT_Click", GenericBL.GenericConfigManager.EXCEPTION_STACKTRACE_STATUS, ex);
            }
        }

        /// <summary>
        /// Segment 256, the id EnableExchLink checks to show lnkNSELSpt; same steps as the other
        /// link handlers.
        /// </summary>
        protected void lnkNSELSpt_Click(object sender, EventArgs e)
        {
            try
            {
                DataTable dtExchMsgs = null;

                dtExchMsgs = Reports.GetExchangeMessages(SessionManager.GetLoggedinUser.UserInfo.OCProfileDBConString, 256, _intLastNoOfHours, 0);
                FTReportGridUC1.BindReportGrid(dtExchMsgs);
                this.ViewState["_intLastExchangeID"] = 256; //for NSELSpt...
                lblExchMsg.Text = "NSEL";   
            }
            catch (Exception ex)
            {
                ErrorLog.WriteLog("ExchangeMessages.aspx", "lnkNSELSpt_Click", GenericBL.GenericConfigManager.EXCEPTION_STACKTRACE_STATUS, ex);
            }
        }
        
        #endregion
    }
