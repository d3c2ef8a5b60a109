<%@ Page Language="C#" %>
<%-- The signed-in candidate's profile, where candidateupdate.aspx's Profile button leads: the JS_ReqCand row of Session Email, read-only. --%>
<!DOCTYPE html>
<html>
<head><title>Profile</title></head>
<body>
<form id="form1" runat="server">
<asp:SqlDataSource ID="dsProfile" runat="server" ConnectionString="<%$ ConnectionStrings:myCon %>" SelectCommand="select * from JS_ReqCand where Email_ID=@Email_ID">
    <SelectParameters><asp:SessionParameter Name="Email_ID" SessionField="Email" /></SelectParameters>
</asp:SqlDataSource>
<asp:DetailsView ID="dvProfile" runat="server" DataSourceID="dsProfile" />
</form>
</body>
</html>
