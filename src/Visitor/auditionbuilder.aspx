<%-- Stand-in for the site's sign-in: signs the visitor in and sends them on. --%>
<%@ Page Language="C#" %>
<% Session["userid"] = "1"; Response.Redirect("~/Default.aspx"); %>
