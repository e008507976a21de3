<%@ Page Language="C#" Inherits="WebSite.DefaultPage" %>
<%@ Register Assembly="Parts" Namespace="Infragistics.Web.UI.ListControls" TagPrefix="ig" %>
<%@ Register Assembly="Parts" Namespace="Infragistics.Web.UI.LayoutControls" TagPrefix="ig" %>
<%@ Register Assembly="Parts" Namespace="Infragistics.Web.UI.NavigationControls" TagPrefix="ig" %>
<%@ Register Assembly="Parts" Namespace="Infragistics.Web.UI.EditorControls" TagPrefix="ig" %>
<%@ Register Assembly="Parts" Namespace="Infragistics.Web.UI.GridControls" TagPrefix="ig" %>
<!DOCTYPE html>
<html>
<head><title>Web controls</title></head>
<body>
  <form id="form1" runat="server">
    <h1>Web controls</h1>
    <ig:WebDropDown ID="Cities" runat="server" />
    <ig:WebImageViewer ID="Images" runat="server" />
    <ig:WebSplitter ID="Splitter" runat="server" />
    <ig:WebDataTree ID="Tree" runat="server" />
    <ig:WebDataMenu ID="Menu" runat="server" />
    <ig:WebDataGrid ID="Grid" runat="server" />
    <ig:WebHierarchicalDataGrid ID="Orders" runat="server" />
    <ig:WebTextEditor ID="Editor" runat="server" />
  </form>
</body>
</html>
