<%@ Control Language="C#" AutoEventWireup="true" Inherits="FTReportGridUC" %>
<div class="gridTools">
    <asp:ImageButton ID="imgCSV" runat="server" ImageUrl="~/Images/csv.png" AlternateText="CSV" ToolTip="Export to CSV" OnClick="imgCSV_Click" />
    <asp:ImageButton ID="imgPrint" runat="server" ImageUrl="~/Images/print.png" AlternateText="Print" ToolTip="Print" OnClientClick="window.print(); return false;" />
    <asp:TextBox ID="txtEmail" runat="server" ToolTip="E-mail address" />
    <asp:Button ID="btnEmail" runat="server" Text="E-mail" CausesValidation="false" OnClick="btnEmail_Click" />
</div>
<asp:GridView ID="gvReport" runat="server" CssClass="reportGrid" AutoGenerateColumns="true" AllowPaging="true" PageSize="10"
    OnRowDataBound="gvReport_RowDataBound" OnPageIndexChanging="gvReport_PageIndexChanging" />
