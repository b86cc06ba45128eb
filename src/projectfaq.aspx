<%@ Page Language="C#" AutoEventWireup="true" CodeFile="projectfaq.aspx.cs" Inherits="Page_ProjectFAQ" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>创建项目FAQ</title></head>
<body>
<form id="form1" runat="server">
<h1>创建项目FAQ</h1>
<p>基本信息</p>
<asp:TextBox ID="txtPROJECT_CREATE_EDIT_BASEINFO_FAQ" runat="server" TextMode="MultiLine" />
<asp:Button ID="btnBaseInfoFAQ" runat="server" Text="保存" OnClick="btnBaseInfoFAQ_Click" />
<p>描述信息</p>
<asp:TextBox ID="txtPROJECT_CREATE_EDIT_DESCRIPTION_FAQ" runat="server" TextMode="MultiLine" />
<asp:Button ID="btnDescFAQ" runat="server" Text="保存" OnClick="btnDescFAQ_Click" />
<p>奖励信息</p>
<asp:TextBox ID="txtPROJECT_CREATE_EDIT_REWARD_FAQ" runat="server" TextMode="MultiLine" />
<asp:Button ID="btnRewardFAQ" runat="server" Text="保存" OnClick="btnRewardFAQ_Click" />
<p>邮件信息</p>
<asp:TextBox ID="txtPROJECT_CREATE_EDIT_EMAIL_FAQ" runat="server" TextMode="MultiLine" />
<asp:Button ID="btnEmailFAQ" runat="server" Text="保存" OnClick="btnEmailFAQ_Click" />
<p>FAQ信息</p>
<asp:TextBox ID="txtPROJECT_CREATE_EDIT_FAQ_FAQ" runat="server" TextMode="MultiLine" />
<asp:Button ID="btnFAQFAQ" runat="server" Text="保存" OnClick="btnFAQFAQ_Click" />
<p>AD信息</p>
<asp:TextBox ID="txtPROJECT_CREATE_EDIT_AD_FAQ" runat="server" TextMode="MultiLine" />
<asp:Button ID="btnADFAQ" runat="server" Text="保存" OnClick="btnADFAQ_Click" />
</form>
</body>
</html>
