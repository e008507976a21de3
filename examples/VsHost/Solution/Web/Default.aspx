<%@ Page Language="C#" %>
<html><body><%= Html.Infragistics().Tree().ID("nav").Render() %></body></html>
