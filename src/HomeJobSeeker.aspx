<%@ Page Language="C#" %>
<%-- Stand-in for the site's sign-in (not rebuilt here): an e-mail box that sets the session values
     candidateupdate.aspx reads and opens it. Left empty, it goes on as a guest (Email "hidden", no LogSeek). --%>
<script runat="server">
    protected void btnLogin_Click(object sender, EventArgs e)
    {
        if (txtEmail.Text == "")
        {
            Session["Email"] = "hidden";
            Session.Remove("LogSeek");
        }
        else
        {
            Session["Email"] = txtEmail.Text;
            Session["LogSeek"] = "true";
        }
        Session["LogInTime"] = DateTime.Now.ToString();
        Session["TimeZone"] = TimeZoneInfo.Local.Id;
        using (var con = new System.Data.SqlClient.SqlConnection(ConfigurationManager.ConnectionStrings["myCon"].ConnectionString))
        {
            var cmd = new System.Data.SqlClient.SqlCommand("select ID from JobMaster where Email=@Email", con);
            cmd.Parameters.AddWithValue("@Email", txtEmail.Text);
            con.Open();
            Session["uid"] = cmd.ExecuteScalar();
        }
        Response.Redirect("candidateupdate.aspx");
    }
</script>
<!DOCTYPE html>
<html>
<head><title>Job seeker sign-in</title></head>
<body>
<form id="form1" runat="server">
E-mail <asp:TextBox ID="txtEmail" runat="server" />
<asp:Button ID="btnLogin" runat="server" Text="Sign in" OnClick="btnLogin_Click" />
</form>
</body>
</html>
