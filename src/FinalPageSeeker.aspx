<%@ Page Language="C#" %>
<%-- Where a saved registration goes: shows 1.txt, the note candidateupdate.aspx writes just before it sends the candidate here. --%>
<!DOCTYPE html>
<html>
<head><title>Registration saved</title></head>
<body>
<pre><%= Server.HtmlEncode(System.IO.File.ReadAllText(Server.MapPath("1.txt"))) %></pre>
</body>
</html>
