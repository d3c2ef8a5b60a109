<%@ Page Language="C#" AutoEventWireup="true" CodeFile="candidateupdate.aspx.cs" Inherits="CandidateUpdate" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Update your registration</title></head>
<body>
<form id="form1" runat="server">
<h2>Update your registration</h2>
<p>Signed in as <asp:Label ID="lblEmail" runat="server" /></p>
<fieldset><legend>General</legend>
First name <asp:TextBox ID="txtFName" runat="server" />
Middle name <asp:TextBox ID="txtMName" runat="server" />
Last name <asp:TextBox ID="txtLName" runat="server" /><br />
Birth year <asp:TextBox ID="txtBYear" runat="server" MaxLength="4" />
<asp:DropDownList ID="drBMonth" runat="server" AutoPostBack="true" OnSelectedIndexChanged="drBMonth_SelectedIndexChanged"><asp:ListItem Value="00">Month</asp:ListItem>
    <asp:ListItem Value="01">Jan</asp:ListItem>
    <asp:ListItem Value="02">Feb</asp:ListItem>
    <asp:ListItem Value="03">Mar</asp:ListItem>
    <asp:ListItem Value="04">Apr</asp:ListItem>
    <asp:ListItem Value="05">May</asp:ListItem>
    <asp:ListItem Value="06">Jun</asp:ListItem>
    <asp:ListItem Value="07">Jul</asp:ListItem>
    <asp:ListItem Value="08">Aug</asp:ListItem>
    <asp:ListItem Value="09">Sep</asp:ListItem>
    <asp:ListItem Value="10">Oct</asp:ListItem>
    <asp:ListItem Value="11">Nov</asp:ListItem>
    <asp:ListItem Value="12">Dec</asp:ListItem></asp:DropDownList>
<asp:DropDownList ID="drBDay" runat="server"><asp:ListItem Value="Day">Day</asp:ListItem>
    <asp:ListItem Value="1">1</asp:ListItem>
    <asp:ListItem Value="2">2</asp:ListItem>
    <asp:ListItem Value="3">3</asp:ListItem>
    <asp:ListItem Value="4">4</asp:ListItem>
    <asp:ListItem Value="5">5</asp:ListItem>
    <asp:ListItem Value="6">6</asp:ListItem>
    <asp:ListItem Value="7">7</asp:ListItem>
    <asp:ListItem Value="8">8</asp:ListItem>
    <asp:ListItem Value="9">9</asp:ListItem>
    <asp:ListItem Value="10">10</asp:ListItem>
    <asp:ListItem Value="11">11</asp:ListItem>
    <asp:ListItem Value="12">12</asp:ListItem>
    <asp:ListItem Value="13">13</asp:ListItem>
    <asp:ListItem Value="14">14</asp:ListItem>
    <asp:ListItem Value="15">15</asp:ListItem>
    <asp:ListItem Value="16">16</asp:ListItem>
    <asp:ListItem Value="17">17</asp:ListItem>
    <asp:ListItem Value="18">18</asp:ListItem>
    <asp:ListItem Value="19">19</asp:ListItem>
    <asp:ListItem Value="20">20</asp:ListItem>
    <asp:ListItem Value="21">21</asp:ListItem>
    <asp:ListItem Value="22">22</asp:ListItem>
    <asp:ListItem Value="23">23</asp:ListItem>
    <asp:ListItem Value="24">24</asp:ListItem>
    <asp:ListItem Value="25">25</asp:ListItem>
    <asp:ListItem Value="26">26</asp:ListItem>
    <asp:ListItem Value="27">27</asp:ListItem>
    <asp:ListItem Value="28">28</asp:ListItem>
    <asp:ListItem Value="29">29</asp:ListItem>
    <asp:ListItem Value="30">30</asp:ListItem>
    <asp:ListItem Value="31">31</asp:ListItem></asp:DropDownList>
Gender <asp:DropDownList ID="drGender" runat="server"><asp:ListItem Value="Select">Select</asp:ListItem>
    <asp:ListItem Value="M">Male</asp:ListItem>
    <asp:ListItem Value="F">Female</asp:ListItem></asp:DropDownList>
</fieldset>
<fieldset><legend>Address</legend>
Present address <asp:TextBox ID="txtPrAddress" runat="server" /> PIN <asp:TextBox ID="txtPrPin" runat="server" /><br />
<asp:CheckBox ID="cbSame" runat="server" Text="Same as present address" AutoPostBack="true" OnCheckedChanged="cbSame_CheckedChanged" /><br />
Permanent address <asp:TextBox ID="txtPeAddress" runat="server" /> PIN <asp:TextBox ID="txtPePin" runat="server" /><br />
Native country <asp:DropDownList ID="drCountryCTZEN" runat="server" AutoPostBack="true" OnSelectedIndexChanged="drCountryCTZEN_SelectedIndexChanged"><asp:ListItem Value="">Select</asp:ListItem>
    <asp:ListItem Value="India">India</asp:ListItem>
    <asp:ListItem Value="United Arab Emirates">United Arab Emirates</asp:ListItem>
    <asp:ListItem Value="United Kingdom">United Kingdom</asp:ListItem></asp:DropDownList>
State <asp:DropDownList ID="drState" runat="server" AutoPostBack="true" OnSelectedIndexChanged="drState_SelectedIndexChanged"><asp:ListItem Value="">Select</asp:ListItem>
    <asp:ListItem Value="Kerala">Kerala</asp:ListItem>
    <asp:ListItem Value="Maharashtra">Maharashtra</asp:ListItem>
    <asp:ListItem Value="Dubai">Dubai</asp:ListItem>
    <asp:ListItem Value="Abu Dhabi">Abu Dhabi</asp:ListItem></asp:DropDownList>
District <asp:DropDownList ID="drDistrict" runat="server"><asp:ListItem Value="">Select</asp:ListItem>
    <asp:ListItem Value="Ernakulam">Ernakulam</asp:ListItem>
    <asp:ListItem Value="Thrissur">Thrissur</asp:ListItem>
    <asp:ListItem Value="Pune">Pune</asp:ListItem>
    <asp:ListItem Value="Mumbai City">Mumbai City</asp:ListItem>
    <asp:ListItem Value="Deira">Deira</asp:ListItem>
    <asp:ListItem Value="Jumeirah">Jumeirah</asp:ListItem>
    <asp:ListItem Value="Al Ain">Al Ain</asp:ListItem>
    <asp:ListItem Value="Abu Dhabi City">Abu Dhabi City</asp:ListItem></asp:DropDownList>
</fieldset>
<fieldset><legend>Residence</legend>
Country you live in <asp:DropDownList ID="drCountryLiveIn" runat="server" />
<asp:DropDownList ID="drResidentList" runat="server"><asp:ListItem Value="">Resident status</asp:ListItem>
    <asp:ListItem Value="Citizen by Born">Citizen by Born</asp:ListItem>
    <asp:ListItem Value="Citizen by Registered">Citizen by Registered</asp:ListItem>
    <asp:ListItem Value="Work Permit">Work Permit</asp:ListItem>
    <asp:ListItem Value="Student Visa">Student Visa</asp:ListItem>
    <asp:ListItem Value="Temporary Visa">Temporary Visa</asp:ListItem></asp:DropDownList><br />
Current country <asp:DropDownList ID="drCurrentCountry" runat="server" AutoPostBack="true" OnSelectedIndexChanged="drCountryCTZEN1_SelectedIndexChanged" />
State <asp:DropDownList ID="drCurrentState" runat="server" AutoPostBack="true" OnSelectedIndexChanged="drState1_SelectedIndexChanged" />
District <asp:DropDownList ID="drCurrentDistrict" runat="server" />
</fieldset>
<fieldset><legend>Contact</legend>
E-mail <asp:TextBox ID="txtEmail" runat="server" ReadOnly="true" />
Mobile <asp:TextBox ID="txtMobile" runat="server" />
Phone <asp:TextBox ID="txtPhone" runat="server" /><br />
Passport <asp:RadioButtonList ID="rbPassport" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow" AutoPostBack="true" OnSelectedIndexChanged="rbPassport_SelectedIndexChanged"><asp:ListItem Value="I Have">I Have</asp:ListItem>
    <asp:ListItem Value="I Don't Have">I Don't Have</asp:ListItem></asp:RadioButtonList>
<table id="ppassport" runat="server"><tr><td>Passport no <asp:TextBox ID="txtPassNo" runat="server" /></td><td>Valid up to (dd/mm/yyyy) <asp:TextBox ID="txtPDate" runat="server" /></td></tr></table>
</fieldset>
<fieldset><legend>Education</legend>
Highest qualification <asp:DropDownList ID="drQualification" runat="server" AutoPostBack="true" OnSelectedIndexChanged="drQualification_SelectedIndexChanged"><asp:ListItem Value="">Select</asp:ListItem>
    <asp:ListItem Value="Secondary">Secondary</asp:ListItem>
    <asp:ListItem Value="Higher Secondary">Higher Secondary</asp:ListItem>
    <asp:ListItem Value="Graduation/Under Graduation">Graduation/Under Graduation</asp:ListItem>
    <asp:ListItem Value="Post-Graduation/Diploma">Post-Graduation/Diploma</asp:ListItem>
    <asp:ListItem Value="Doctorate">Doctorate</asp:ListItem></asp:DropDownList>
<asp:TextBox ID="txtHQ" runat="server" Visible="false" />
<div id="Div1" runat="server">
<asp:Label ID="lblQualMsg" runat="server" Text="Your qualifications" /><asp:Label ID="lblQual" runat="server" Text="No qualification added yet" />
<asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="false" DataKeyNames="QualNum" OnRowEditing="GridView1_Edit" OnRowCancelingEdit="GridView1_Cancel" OnRowUpdating="GridView1_Update" OnRowDeleting="GridView1_Delete">
<Columns><asp:BoundField DataField="QualNum" HeaderText="No." ReadOnly="true" /><asp:BoundField DataField="Institute" HeaderText="Institute" /><asp:BoundField DataField="Board_University" HeaderText="Board/University" /><asp:BoundField DataField="Exam" HeaderText="Exam" /><asp:BoundField DataField="YoPass" HeaderText="Year" /><asp:BoundField DataField="TotalMarks" HeaderText="Marks" /><asp:BoundField DataField="OutOf" HeaderText="Out of" /><asp:CommandField ShowEditButton="true" ShowDeleteButton="true" /></Columns>
</asp:GridView>
</div>
No. <asp:TextBox ID="QualNum" runat="server" /> Exam <asp:TextBox ID="txtDegree" runat="server" /> Institute <asp:TextBox ID="txtIns" runat="server" /> Board/University <asp:TextBox ID="txtBoard" runat="server" />
Year <asp:TextBox ID="txtYPass" runat="server" /> Marks <asp:TextBox ID="txtMarks" runat="server" /> Out of <asp:TextBox ID="txtOutOf" runat="server" />
<asp:LinkButton ID="inkSubmit" runat="server" Text="Add qualification" OnClick="inkSubmit_Click" />
</fieldset>
<fieldset><legend>Profession and experience</legend>
Level <asp:DropDownList ID="drProfessional" runat="server" AutoPostBack="true" OnSelectedIndexChanged="drProfessional_SelectedIndexChanged"><asp:ListItem Value="">Select</asp:ListItem>
    <asp:ListItem Value="Fresher">Fresher</asp:ListItem>
    <asp:ListItem Value="Experience">Experience</asp:ListItem></asp:DropDownList>
Category <asp:DropDownList ID="drProfessionCat" runat="server" AutoPostBack="true" OnSelectedIndexChanged="drProfessionCat_SelectedIndexChanged" />
Subcategory <asp:DropDownList ID="drProfessionSubCat" runat="server" /><br />
Experience <asp:DropDownList ID="drExp" runat="server"><asp:ListItem Value="">Years</asp:ListItem>
    <asp:ListItem Value="0">0</asp:ListItem>
    <asp:ListItem Value="1">1</asp:ListItem>
    <asp:ListItem Value="2">2</asp:ListItem>
    <asp:ListItem Value="3">3</asp:ListItem></asp:DropDownList> years
<asp:DropDownList ID="drExperience" runat="server" /> months
<div id="Div2" runat="server">
<asp:Label ID="lblExpMsg" runat="server" Text="Your experience" /><asp:Label ID="lblExp" runat="server" Text="No experience added yet" />
<asp:GridView ID="GridView2" runat="server" AutoGenerateColumns="false" DataKeyNames="ExpNum" OnRowEditing="GridView2_Edit" OnRowCancelingEdit="GridView2_Canael" OnRowUpdating="GridView2_Update" OnRowDeleting="GridView2_Delete">
<Columns><asp:BoundField DataField="ExpNum" HeaderText="No." ReadOnly="true" /><asp:BoundField DataField="CompanyDetails" HeaderText="Company" /><asp:BoundField DataField="Salary" HeaderText="Salary" /><asp:BoundField DataField="Duration" HeaderText="Duration" /><asp:BoundField DataField="FieldOfWork" HeaderText="Field of work" /><asp:CommandField ShowEditButton="true" ShowDeleteButton="true" /></Columns>
</asp:GridView>
</div>
No. <asp:TextBox ID="ExpNum" runat="server" /> Company <asp:TextBox ID="ExpComapny" runat="server" /> Salary <asp:TextBox ID="ExpSal" runat="server" />
Duration <asp:TextBox ID="ExpDuration" runat="server" /> Field of work <asp:TextBox ID="ExpFieldOfWork" runat="server" />
<asp:LinkButton ID="lnkSubmitExp" runat="server" Text="Add experience" OnClick="lnkSubmitExp_Click" />
</fieldset>
<fieldset><legend>Mobile skills</legend>
<asp:ListBox ID="drLang" runat="server" SelectionMode="Multiple" Rows="6" AutoPostBack="true" OnSelectedIndexChanged="drLang_SelectedIndexChanged"><asp:ListItem Value="Android">Android</asp:ListItem>
    <asp:ListItem Value="iOS">iOS</asp:ListItem>
    <asp:ListItem Value="Windows Phone">Windows Phone</asp:ListItem>
    <asp:ListItem Value="BlackBerry">BlackBerry</asp:ListItem>
    <asp:ListItem Value="Symbian">Symbian</asp:ListItem>
    <asp:ListItem Value="Bada">Bada</asp:ListItem>
    <asp:ListItem Value="webOS">webOS</asp:ListItem>
    <asp:ListItem Value="Tizen">Tizen</asp:ListItem>
    <asp:ListItem Value="KaiOS">KaiOS</asp:ListItem>
    <asp:ListItem Value="Firefox OS">Firefox OS</asp:ListItem></asp:ListBox>
<asp:Label ID="lblMsg" runat="server" Text="Chosen: " /><asp:Label ID="TextBox1" runat="server" />
<asp:LinkButton ID="lnkClear" runat="server" Text="Clear" OnClick="lnkClear_Click" />
</fieldset>
<asp:Label ID="lblAgree" runat="server" Visible="false" ForeColor="Red" /><br />
<asp:ImageButton ID="btnRegister" runat="server" AlternateText="Save" OnClick="btnRegister_Click" />
<asp:ImageButton ID="ImageButton1" runat="server" AlternateText="Store the note" OnClick="ImageButton1_Click1" />
<asp:ImageButton ID="ImageButton2" runat="server" AlternateText="Profile" OnClick="ImageButton2_Click" />
</form>
</body>
</html>
