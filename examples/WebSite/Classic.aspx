<%@ Page Language="C#" Inherits="WebSite.ClassicPage" %>
<%@ Register Assembly="Parts" Namespace="Infragistics.WebUI.WebDataInput" TagPrefix="igclassic" %>
<%@ Register Assembly="Parts" Namespace="Infragistics.WebUI.WebSchedule" TagPrefix="igclassic" %>
<!DOCTYPE html>
<html>
<head><title>Classic web controls</title></head>
<body>
  <form id="form1" runat="server">
    <h1>Classic web controls</h1>
    <igclassic:WebTextEdit ID="Name" runat="server" Text="Ada" ToolTip="Name" />
    <igclassic:WebScheduleInfo ID="Schedule" runat="server" />
    <igclassic:WebCalendar ID="Calendar" runat="server" />
    <p>Picked: <asp:Label ID="Picked" runat="server" /></p>
    <h2>Licensed controls</h2>
    <asp:BulletedList ID="Refused" runat="server" EnableViewState="false" />
  </form>
</body>
</html>
