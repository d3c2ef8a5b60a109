<%@ Page Language="C#" %>
<%-- The signed-in candidate's account, where JobMaster/candidateupdate.aspx's ImageButton2 leads: the JobMaster row of Session uid, read-only. --%>
<!DOCTYPE html>
<html>
<head><title>My Account</title></head>
<body>
<form id="form1" runat="server">
<asp:SqlDataSource ID="dsAccount" runat="server" ConnectionString="<%$ ConnectionStrings:myCon %>" SelectCommand="select * from JobMaster where ID=@ID">
    <SelectParameters><asp:SessionParameter Name="ID" SessionField="uid" /></SelectParameters>
</asp:SqlDataSource>
<asp:DetailsView ID="dvAccount" runat="server" DataSourceID="dsAccount" />
</form>
</body>
</html>
