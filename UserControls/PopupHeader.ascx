<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControls_PopupHeader" %>
<div class="popupHeader">
    <span><%= Page.Title %></span>
    <a href="javascript:window.close();">Close</a>
</div>
