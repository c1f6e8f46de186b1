<%@ Page Src="AJAXResponse.aspx.cs" Inherits="JSONTestWeb.AJAXResponse" %>
<form id="form1" runat="server"></form>
