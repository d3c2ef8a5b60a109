<%@ Page Language="C#" AutoEventWireup="true" Inherits="JobMaster.CandidateUpdate" %>
<%@ Register TagPrefix="atlas" Namespace="Microsoft.Web.UI" Assembly="Microsoft.Web.UI" %>
<%@ Register TagPrefix="uc" Namespace="ASP" %>
<html>
<head runat="server"><title>Update Profile</title></head>
<body>
<form id="form1" runat="server" enctype="multipart/form-data">
<atlas:ScriptManager ID="ScriptManager1" runat="server" EnablePartialRendering="true" />
<uc:control_header_seeker_ascx ID="Header_Seeker1" runat="server" />
<asp:Image ID="Image3" runat="server" AlternateText="Update Profile" />
<asp:Label ID="lblMsg" runat="server" Visible="false" /><br />
First Name <asp:TextBox ID="txtFName" runat="server" />
Middle Name <asp:TextBox ID="txtMName" runat="server" />
Last Name <asp:TextBox ID="txtLName" runat="server" /><br />
Birth Year <asp:TextBox ID="txtBYear" runat="server" />
<atlas:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
Month <asp:DropDownList ID="drBMonth" runat="server" AutoPostBack="true" OnSelectedIndexChanged="drBMonth_SelectedIndexChanged">
<asp:ListItem Value="00">Month</asp:ListItem><asp:ListItem Value="01">January</asp:ListItem><asp:ListItem Value="02">February</asp:ListItem>
<asp:ListItem Value="03">March</asp:ListItem><asp:ListItem Value="04">April</asp:ListItem><asp:ListItem Value="05">May</asp:ListItem>
<asp:ListItem Value="06">June</asp:ListItem><asp:ListItem Value="07">July</asp:ListItem><asp:ListItem Value="08">August</asp:ListItem>
<asp:ListItem Value="09">September</asp:ListItem><asp:ListItem Value="10">October</asp:ListItem><asp:ListItem Value="11">November</asp:ListItem>
<asp:ListItem Value="12">December</asp:ListItem></asp:DropDownList>
Day <asp:DropDownList ID="drBDay" runat="server"><asp:ListItem>Day</asp:ListItem>
<asp:ListItem>01</asp:ListItem><asp:ListItem>02</asp:ListItem><asp:ListItem>03</asp:ListItem><asp:ListItem>04</asp:ListItem><asp:ListItem>05</asp:ListItem>
<asp:ListItem>06</asp:ListItem><asp:ListItem>07</asp:ListItem><asp:ListItem>08</asp:ListItem><asp:ListItem>09</asp:ListItem><asp:ListItem>10</asp:ListItem>
<asp:ListItem>11</asp:ListItem><asp:ListItem>12</asp:ListItem><asp:ListItem>13</asp:ListItem><asp:ListItem>14</asp:ListItem><asp:ListItem>15</asp:ListItem>
<asp:ListItem>16</asp:ListItem><asp:ListItem>17</asp:ListItem><asp:ListItem>18</asp:ListItem><asp:ListItem>19</asp:ListItem><asp:ListItem>20</asp:ListItem>
<asp:ListItem>21</asp:ListItem><asp:ListItem>22</asp:ListItem><asp:ListItem>23</asp:ListItem><asp:ListItem>24</asp:ListItem><asp:ListItem>25</asp:ListItem>
<asp:ListItem>26</asp:ListItem><asp:ListItem>27</asp:ListItem><asp:ListItem>28</asp:ListItem><asp:ListItem>29</asp:ListItem><asp:ListItem>30</asp:ListItem>
<asp:ListItem>31</asp:ListItem></asp:DropDownList>
</ContentTemplate></atlas:UpdatePanel>
<atlas:UpdatePanel ID="UpdatePanel2" runat="server"><ContentTemplate>
Present Address <asp:TextBox ID="txtPrAddress" runat="server" />
PIN <asp:TextBox ID="txtPrPin" runat="server" /><br />
<asp:CheckBox ID="cbSame" runat="server" Text="Same as present address" AutoPostBack="true" OnCheckedChanged="cbSame_CheckedChanged" /><br />
Permanent Address <asp:TextBox ID="txtPeAddress" runat="server" />
PIN <asp:TextBox ID="txtPePin" runat="server" />
</ContentTemplate></atlas:UpdatePanel>
Gender <asp:DropDownList ID="drGender" runat="server"><asp:ListItem>Select</asp:ListItem><asp:ListItem>Male</asp:ListItem><asp:ListItem>Female</asp:ListItem></asp:DropDownList>
<atlas:UpdatePanel ID="UpdatePanel3" runat="server"><ContentTemplate>
Citizenship <asp:DropDownList ID="drCountryCTZEN" runat="server" DataTextField="Country" AutoPostBack="true" OnSelectedIndexChanged="drCountryCTZEN_SelectedIndexChanged" />
State <asp:DropDownList ID="drState" runat="server" DataTextField="State_nm" AutoPostBack="true" OnSelectedIndexChanged="drState_SelectedIndexChanged" />
District <asp:DropDownList ID="drDistrict" runat="server" DataTextField="Dist_nm" />
</ContentTemplate></atlas:UpdatePanel>
<atlas:UpdatePanel ID="UpdatePanel12" runat="server"><ContentTemplate>
Living In <asp:DropDownList ID="drCountryLiveIn" runat="server" DataTextField="Country" />
<asp:DropDownList ID="drResidentList" runat="server"><asp:ListItem>Select Status</asp:ListItem><asp:ListItem>Resident</asp:ListItem><asp:ListItem>Non Resident</asp:ListItem></asp:DropDownList><br />
Current Country <asp:DropDownList ID="drCurrentCountry" runat="server" DataTextField="Country" AutoPostBack="true" OnSelectedIndexChanged="drCountryCTZEN1_SelectedIndexChanged" />
State <asp:DropDownList ID="drCurrentState" runat="server" DataTextField="State_nm" AutoPostBack="true" OnSelectedIndexChanged="drState1_SelectedIndexChanged" />
District <asp:DropDownList ID="drCurrentDistrict" runat="server" DataTextField="Dist_nm" />
</ContentTemplate></atlas:UpdatePanel>
Mobile <asp:TextBox ID="txtMobile" runat="server" />
Phone <asp:TextBox ID="txtPhone" runat="server" /><br />
<atlas:UpdatePanel ID="UpdatePanel4" runat="server"><ContentTemplate>
<div id="Div1" runat="server">
<asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="false" DataKeyNames="QualNum" OnRowEditing="GridView1_Edit" OnRowUpdating="GridView1_Update" OnRowCancelingEdit="GridView1_Cancel" OnRowDeleting="GridView1_Delete">
<Columns><asp:BoundField DataField="QualNum" HeaderText="No." /><asp:BoundField DataField="Institute" HeaderText="Institute" />
<asp:BoundField DataField="Board_University" HeaderText="Board/University" /><asp:BoundField DataField="Exam" HeaderText="Exam" />
<asp:BoundField DataField="YoPass" HeaderText="Year" /><asp:BoundField DataField="TotalMarks" HeaderText="Marks" />
<asp:BoundField DataField="OutOf" HeaderText="Out Of" /><asp:CommandField ShowEditButton="true" ShowDeleteButton="true" /></Columns>
</asp:GridView></div>
<asp:Label ID="lblQualMsg" runat="server" />
<asp:Label ID="lblQual" runat="server" Text="No Qualification Details" />
</ContentTemplate></atlas:UpdatePanel>
<table id="TblQualInsert" runat="server"><tr><td>
No. <asp:TextBox ID="QualNum" runat="server" /> Exam <asp:TextBox ID="txtDegree" runat="server" /> Institute <asp:TextBox ID="txtIns" runat="server" />
Year <asp:TextBox ID="txtYPass" runat="server" /> Board/University <asp:TextBox ID="txtBoard" runat="server" />
Marks <asp:TextBox ID="txtMarks" runat="server" /> Out Of <asp:TextBox ID="txtOutOf" runat="server" />
<asp:LinkButton ID="inkSubmit" runat="server" Text="Add Qualification" OnClick="inkSubmit_Click" />
</td></tr></table>
<atlas:UpdatePanel ID="UpdatePanel8" runat="server"><ContentTemplate>
Passport <asp:RadioButtonList ID="rbPassport" runat="server" RepeatDirection="Horizontal" AutoPostBack="true" OnSelectedIndexChanged="rbPassport_SelectedIndexChanged">
<asp:ListItem>I Have</asp:ListItem><asp:ListItem>I Don't Have</asp:ListItem></asp:RadioButtonList>
<table id="ppassport" runat="server"><tr><td>
Passport No. <asp:TextBox ID="txtPassNo" runat="server" /> Valid Up To <asp:TextBox ID="txtPDate" runat="server" />
<asp:RegularExpressionValidator ID="regDateFormat" runat="server" ControlToValidate="txtPDate" ValidationExpression="\d{2}/\d{2}/\d{4}" ErrorMessage="dd/mm/yyyy" />
</td></tr></table>
</ContentTemplate></atlas:UpdatePanel>
<atlas:UpdatePanel ID="UpdatePanel7" runat="server"><ContentTemplate>
Highest Qualification <asp:DropDownList ID="drQualification" runat="server" DataTextField="Qualification" AutoPostBack="true" OnSelectedIndexChanged="drQualification_SelectedIndexChanged" />
<asp:TextBox ID="txtHQ" runat="server" Visible="false" />
</ContentTemplate></atlas:UpdatePanel>
<atlas:UpdatePanel ID="UpdatePanel11" runat="server"><ContentTemplate>
Profession <asp:DropDownList ID="drProfessional" runat="server" DataTextField="A" AutoPostBack="true" OnSelectedIndexChanged="drProfessional_SelectedIndexChanged" />
Category <asp:DropDownList ID="drProfessionCat" runat="server" DataTextField="A" AutoPostBack="true" OnSelectedIndexChanged="drProfessionCat_SelectedIndexChanged" />
Sub Category <asp:DropDownList ID="drProfessionSubCat" runat="server" DataTextField="A" />
</ContentTemplate></atlas:UpdatePanel>
<atlas:UpdatePanel ID="UpdatePanel6" runat="server"><ContentTemplate>
<asp:DropDownList ID="drExp" runat="server" AutoPostBack="true" OnSelectedIndexChanged="drExp_SelectedIndexChanged">
<asp:ListItem>Work Experience?</asp:ListItem><asp:ListItem>Fresher</asp:ListItem><asp:ListItem>Experienced</asp:ListItem></asp:DropDownList>
Years <asp:DropDownList ID="drExperience" runat="server"><asp:ListItem>Select</asp:ListItem><asp:ListItem>Fresher</asp:ListItem>
<asp:ListItem>1</asp:ListItem><asp:ListItem>2</asp:ListItem><asp:ListItem>3</asp:ListItem><asp:ListItem>4</asp:ListItem><asp:ListItem>5</asp:ListItem>
<asp:ListItem>6</asp:ListItem><asp:ListItem>7</asp:ListItem><asp:ListItem>8</asp:ListItem><asp:ListItem>9</asp:ListItem><asp:ListItem>10</asp:ListItem></asp:DropDownList>
</ContentTemplate></atlas:UpdatePanel>
<atlas:UpdatePanel ID="UpdatePanel9" runat="server"><ContentTemplate>
<div id="Div2" runat="server">
<asp:GridView ID="GridView2" runat="server" AutoGenerateColumns="false" DataKeyNames="ExpNum" OnRowEditing="GridView2_Edit" OnRowUpdating="GridView2_Update" OnRowCancelingEdit="GridView2_Canael" OnRowDeleting="GridView2_Delete">
<Columns><asp:BoundField DataField="ExpNum" HeaderText="No." /><asp:BoundField DataField="CompanyDetails" HeaderText="Company" />
<asp:BoundField DataField="Salary" HeaderText="Salary" /><asp:BoundField DataField="Duration" HeaderText="Duration" />
<asp:BoundField DataField="FieldOfWork" HeaderText="Field Of Work" /><asp:CommandField ShowEditButton="true" ShowDeleteButton="true" /></Columns>
</asp:GridView></div>
<asp:Label ID="lblExpMsg" runat="server" />
<asp:Label ID="lblExp" runat="server" Text="No Experience Details" />
</ContentTemplate></atlas:UpdatePanel>
<table id="lblExpInsert" runat="server"><tr><td>
No. <asp:TextBox ID="ExpNum" runat="server" /> Salary <asp:TextBox ID="ExpSal" runat="server" /> Company <asp:TextBox ID="ExpComapny" runat="server" />
Duration <asp:TextBox ID="ExpDuration" runat="server" /> Field Of Work <asp:TextBox ID="ExpFieldOfWork" runat="server" />
<asp:LinkButton ID="lnkSubmitExp" runat="server" Text="Add Experience" OnClick="lnkSubmitExp_Click" />
</td></tr></table>
<atlas:UpdatePanel ID="UpdatePanel10" runat="server"><ContentTemplate>
Mobile Skills <asp:ListBox ID="drLang" runat="server" SelectionMode="Multiple" AutoPostBack="true" OnSelectedIndexChanged="drLang_SelectedIndexChanged">
<asp:ListItem>J2ME</asp:ListItem><asp:ListItem>Symbian</asp:ListItem><asp:ListItem>Android</asp:ListItem><asp:ListItem>iPhone</asp:ListItem>
<asp:ListItem>Windows Mobile</asp:ListItem><asp:ListItem>BlackBerry</asp:ListItem></asp:ListBox>
<asp:Label ID="TextBox1" runat="server" />
</ContentTemplate></atlas:UpdatePanel>
<asp:LinkButton ID="lnkClear" runat="server" Text="Clear" OnClick="lnkClear_Click" /><br />
E-mail <asp:TextBox ID="txtEmail" runat="server" /> <asp:Label ID="lblEmail" runat="server" /><br />
CV <asp:FileUpload ID="FileUpload1" runat="server" />
<asp:ImageButton ID="ImageButton1" runat="server" AlternateText="Upload CV" OnClick="ImageButton1_Click1" /><br />
<asp:Label ID="lblAgree" runat="server" />
<asp:ImageButton ID="btnRegister" runat="server" AlternateText="Update" />
<asp:ImageButton ID="btnReset" runat="server" AlternateText="Reset" OnClick="btnReset_Click" />
<asp:ImageButton ID="ImageButton2" runat="server" AlternateText="My Account" OnClick="ImageButton2_Click" />
<uc:control_footer_ascx ID="Footer1" runat="server" />
</form>
</body>
</html>
