<%@ Page Language="C#" CodeFile="Default.aspx.cs" Inherits="Visitor_Default" %>
<form id="form1" runat="server"><pre>
User Name <asp:TextBox ID="txtuname" runat="server" AutoPostBack="true" OnTextChanged="txtuname_TextChanged" />
Password <asp:TextBox ID="txtpwd" runat="server" TextMode="Password" />
Confirm Password <asp:TextBox ID="txtcnf" runat="server" TextMode="Password" />
Email <asp:TextBox ID="txtemail" runat="server" />
First Name <asp:TextBox ID="txtfname" runat="server" />
Last Name <asp:TextBox ID="txtlname" runat="server" />
Date of Birth <asp:TextBox ID="txtdate" runat="server" />
Gender <asp:RadioButtonList ID="radiogender" runat="server">
<asp:ListItem Selected="True">Male</asp:ListItem><asp:ListItem>Female</asp:ListItem></asp:RadioButtonList>
Address <asp:TextBox ID="txtaddr" runat="server" />
Country <asp:DropDownList ID="drpcountry" runat="server" AutoPostBack="true" OnSelectedIndexChanged="drpcountry_SelectedIndexChanged" />
State <asp:DropDownList ID="drpstate" runat="server" AutoPostBack="true" OnSelectedIndexChanged="drpstate_SelectedIndexChanged" />
City <asp:DropDownList ID="drpcity" runat="server" />
Role <asp:DropDownList ID="DropDownList1" runat="server">
<asp:ListItem>Director</asp:ListItem><asp:ListItem>Agent</asp:ListItem></asp:DropDownList>
Pin Code <asp:TextBox ID="txtpin" runat="server" />
Mobile <asp:TextBox ID="txtmob" runat="server" />
<asp:Button ID="txtreg" runat="server" Text="Register" OnClick="txtreg_Click" />
<asp:Button ID="txtcan" runat="server" Text="Cancel" OnClick="txtcan_Click" /></pre></form>
