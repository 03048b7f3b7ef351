<%-- Stand-in for the site's sign-in: signs every visitor in and sends them to the registration page. --%>
<%@ Page Language="C#" %>
<% Session["userid"] = "1"; Response.Redirect("~/Default.aspx"); %>
