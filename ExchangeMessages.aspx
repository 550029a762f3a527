<%@ Page Language="C#" AutoEventWireup="true" Inherits="ExchangeMessages" EnableEventValidation="false" %>
<%@ Register TagPrefix="ft" Namespace="FTWebControl" Assembly="ExchangeMessages" %>
<%@ Register TagPrefix="uc" TagName="PopupHeader" Src="~/UserControls/PopupHeader.ascx" %>
<%@ Register TagPrefix="uc" TagName="FTReportGridUC" Src="~/UserControls/FTReportGridUC.ascx" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>Exchange Messages</title>
    <%= strCSS %>
    <script type="text/javascript">
        // Lets through digits and control keys only.
        function NumericOnly(e) {
            var intKey = e.which || e.keyCode;
            return intKey < 32 || (intKey >= 48 && intKey <= 57);
        }
    </script>
</head>
<body>
    <form id="frmExchangeMessages" runat="server">
        <uc:PopupHeader ID="PopupHeader1" runat="server" />
        <ft:FTWebLabel ID="dvMsg" runat="server" Text="Choose a segment and the number of hours to look back." />
        <div id="dvComp" runat="server">
            <ft:FTWebLabel ID="FTWebLabel1" runat="server" Text="Exchange" AssociatedControlID="cmbExchange" />
            <asp:DropDownList ID="cmbExchange" runat="server" TabIndex="1" />
            <ft:FTWebLabel ID="FTWebLabel2" runat="server" Text="Last hours" AssociatedControlID="txtHrs" />
            <asp:TextBox ID="txtHrs" runat="server" MaxLength="5" TabIndex="2" />
            <ft:FTWebButton ID="btnSubmit" runat="server" Text="Submit" TabIndex="3" OnClick="btnSubmit_Click" />
            <ft:FTWebRequiredFieldValidator ID="rfvExchange" runat="server" ControlToValidate="cmbExchange"
                ErrorMessage="Choose an exchange." Display="None" />
            <ft:FTWebRegularExpressionValidator ID="revHrs" runat="server" ControlToValidate="txtHrs"
                ValidationExpression="\d+" ErrorMessage="Hours must be a whole number." Display="None" />
            <asp:ValidationSummary ID="exchMsgValSummary" runat="server" />
        </div>
        <div id="dvExch" runat="server">
            <ft:FTWebLinkButton ID="lnkNseCash" runat="server" Text="NSE CASH" Visible="false" OnClick="lnkNseCash_Click" />
            <ft:FTWebLinkButton ID="lnkNseDer" runat="server" Text="NSE DERIVATIVES" Visible="false" OnClick="lnkNseDer_Click" />
            <ft:FTWebLinkButton ID="lnkBseCash" runat="server" Text="BSE CASH" Visible="false" OnClick="lnkBseCash_Click" />
            <ft:FTWebLinkButton ID="lnkBseDer" runat="server" Text="BSE DERIVATIVES" Visible="false" OnClick="lnkBseDer_Click" />
            <ft:FTWebLinkButton ID="lnkMcxFut" runat="server" Text="MCX" Visible="false" OnClick="lnkMcxFut_Click" />
            <ft:FTWebLinkButton ID="lnkNCDEXFut" runat="server" Text="NCDEX" Visible="false" OnClick="lnkNCDEXFut_Click" />
            <ft:FTWebLinkButton ID="lnkNSELSpt" runat="server" Text="NSEL" Visible="false" OnClick="lnkNSELSpt_Click" />
            <ft:FTWebLinkButton ID="lnkMCXSXCurFut" runat="server" Text="MSE" Visible="false" OnClick="lnkMCXSXCurFut_Click" />
            <ft:FTWebLinkButton ID="lnkMCXSXEq" runat="server" Text="MSE CASH" Visible="false" OnClick="lnkMCXSXEq_Click" />
            <ft:FTWebLinkButton ID="lnkMCXSXFao" runat="server" Text="MSE DERIVATIVES" Visible="false" OnClick="lnkMCXSXFao_Click" />
            <ft:FTWebLinkButton ID="lnkDSEEQ" runat="server" Text="DSE" Visible="false" OnClick="lnkDSEEQ_Click" />
            <ft:FTWebLinkButton ID="lnkNMCEFUT" runat="server" Text="BSECOMM" Visible="false" OnClick="lnkNMCEFUT_Click" />
            <ft:FTWebLinkButton ID="lnkNSECDS" runat="server" Text="NSECDS" Visible="false" OnClick="lnkNSECDS_Click" />
            <ft:FTWebLinkButton ID="lnkUCXFUT" runat="server" Text="UCX" Visible="false" OnClick="lnkUCXFut_Click" />
            <ft:FTWebLinkButton ID="lnkDGCXFUT" runat="server" Text="DGCX" Visible="false" OnClick="lnkDGCXFut_Click" />
            <ft:FTWebLinkButton ID="lnkBFXFUT" runat="server" Text="BFX" Visible="false" OnClick="lnkBFXFut_Click" />
            <ft:FTWebLinkButton ID="lnkNSEOTS" runat="server" Text="NSE-OTS" Visible="false" OnClick="lnkNSEOTS_Click" />
        </div>
        <div id="dvExchMsg" runat="server">
            <ft:FTWebLabel ID="lblExchMsg" runat="server" />
        </div>
        <uc:FTReportGridUC ID="FTReportGridUC1" runat="server" />
    </form>
</body>
</html>
