/*
 * Lets a signed-in job seeker view and edit their profile on one Web Forms page, manage their
 * qualification and experience rows in two grids, build a list of known languages, and upload a CV
 * file. Page_Load sends visitors with no "uid" in session to the seeker home page and stamps
 * JobLogin.LastUpdateTime on every request. On first load Display fills the controls from the
 * JobMaster row and binds the dependent lists in parent-to-child order. Save runs Update, which
 * writes the controls back and then calls Display again. Session["uid"] keys every query, and
 * caught exceptions show their messages in lblMsg, lblQualMsg or lblExpMsg.
 */
namespace JobMaster {
/// <summary>
/// Code-behind for the profile edit page. Implementing IRequiresSessionState gives every handler
/// read and write access to Session, which holds the candidate key ("uid") and a few page values
/// ("Language", "cvpath", "qual", "expr").
/// </summary>
public class CandidateUpdate : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState {
    protected Microsoft.Web.UI.ScriptManager ScriptManager1;
    protected ASP.control_header_seeker_ascx Header_Seeker1;
    protected System.Web.UI.WebControls.Image Image3;
    protected System.Web.UI.WebControls.Label lblMsg;
    protected System.Web.UI.WebControls.TextBox txtFName;
    protected System.Web.UI.WebControls.TextBox txtMName;
    protected System.Web.UI.WebControls.TextBox txtLName;
    protected System.Web.UI.WebControls.TextBox txtBYear;
    protected System.Web.UI.WebControls.DropDownList drBMonth;
    protected System.Web.UI.WebControls.DropDownList drBDay;
    protected Microsoft.Web.UI.UpdatePanel UpdatePanel1;
    protected System.Web.UI.WebControls.TextBox txtPrAddress;
    protected System.Web.UI.WebControls.TextBox txtPrPin;
    protected System.Web.UI.WebControls.CheckBox cbSame;
    protected System.Web.UI.WebControls.TextBox txtPeAddress;
    protected System.Web.UI.WebControls.TextBox txtPePin;
    protected Microsoft.Web.UI.UpdatePanel UpdatePanel2;
    protected System.Web.UI.WebControls.DropDownList drGender;
    protected System.Web.UI.WebControls.DropDownList drCountryCTZEN;
    protected System.Web.UI.WebControls.DropDownList drState;
    protected System.Web.UI.WebControls.DropDownList drDistrict;
    protected Microsoft.Web.UI.UpdatePanel UpdatePanel3;
    protected System.Web.UI.WebControls.DropDownList drCountryLiveIn;
    protected System.Web.UI.WebControls.DropDownList drResidentList;
    protected System.Web.UI.WebControls.DropDownList drCurrentCountry;
    protected System.Web.UI.WebControls.DropDownList drCurrentState;
    protected System.Web.UI.WebControls.DropDownList drCurrentDistrict;
    protected Microsoft.Web.UI.UpdatePanel UpdatePanel12;
    protected System.Web.UI.WebControls.TextBox txtMobile;
    protected System.Web.UI.WebControls.TextBox txtPhone;
    protected System.Web.UI.WebControls.GridView GridView1;
    protected System.Web.UI.HtmlControls.HtmlGenericControl Div1;
    protected System.Web.UI.WebControls.Label lblQualMsg;
    protected System.Web.UI.WebControls.Label lblQual;
    protected Microsoft.Web.UI.UpdatePanel UpdatePanel4;
    protected System.Web.UI.WebControls.TextBox QualNum;
    protected System.Web.UI.WebControls.TextBox txtDegree;
    protected System.Web.UI.WebControls.TextBox txtIns;
    protected System.Web.UI.WebControls.TextBox txtYPass;
    protected System.Web.UI.WebControls.TextBox txtBoard;
    protected System.Web.UI.WebControls.TextBox txtMarks;
    protected System.Web.UI.WebControls.TextBox txtOutOf;
    protected System.Web.UI.WebControls.LinkButton inkSubmit;
    protected System.Web.UI.HtmlControls.HtmlTable TblQualInsert;
    protected System.Web.UI.WebControls.RadioButtonList rbPassport;
    protected System.Web.UI.WebControls.TextBox txtPassNo;
    protected System.Web.UI.WebControls.TextBox txtPDate;
    protected System.Web.UI.WebControls.RegularExpressionValidator regDateFormat;
    protected System.Web.UI.HtmlControls.HtmlTable ppassport;
    protected Microsoft.Web.UI.UpdatePanel UpdatePanel8;
    protected System.Web.UI.WebControls.DropDownList drQualification;
    protected System.Web.UI.WebControls.TextBox txtHQ;
    protected Microsoft.Web.UI.UpdatePanel UpdatePanel7;
    protected System.Web.UI.WebControls.DropDownList drProfessional;
    protected System.Web.UI.WebControls.DropDownList drProfessionCat;
    protected System.Web.UI.WebControls.DropDownList drProfessionSubCat;
    protected Microsoft.Web.UI.UpdatePanel UpdatePanel11;
    protected System.Web.UI.WebControls.DropDownList drExp;
    protected System.Web.UI.WebControls.DropDownList drExperience;
    protected Microsoft.Web.UI.UpdatePanel UpdatePanel6;
    protected System.Web.UI.WebControls.GridView GridView2;
    protected System.Web.UI.HtmlControls.HtmlGenericControl Div2;
    protected System.Web.UI.WebControls.Label lblExpMsg;
    protected System.Web.UI.WebControls.Label lblExp;
    protected Microsoft.Web.UI.UpdatePanel UpdatePanel9;
    protected System.Web.UI.WebControls.TextBox ExpNum;
    protected System.Web.UI.WebControls.TextBox ExpSal;
    protected System.Web.UI.WebControls.TextBox ExpComapny;
    protected System.Web.UI.WebControls.TextBox ExpDuration;
    protected System.Web.UI.WebControls.TextBox ExpFieldOfWork;
    protected System.Web.UI.WebControls.LinkButton lnkSubmitExp;
    protected System.Web.UI.HtmlControls.HtmlTable lblExpInsert;
    protected System.Web.UI.WebControls.ListBox drLang;
    protected System.Web.UI.WebControls.Label TextBox1;
    protected Microsoft.Web.UI.UpdatePanel UpdatePanel10;
    protected System.Web.UI.WebControls.LinkButton lnkClear;
    protected System.Web.UI.WebControls.TextBox txtEmail;
    protected System.Web.UI.WebControls.Label lblEmail;
    protected System.Web.UI.WebControls.FileUpload FileUpload1;
    protected System.Web.UI.WebControls.ImageButton ImageButton1;
    protected System.Web.UI.WebControls.Label lblAgree;
    protected System.Web.UI.WebControls.ImageButton btnRegister;
    protected System.Web.UI.WebControls.ImageButton btnReset;
    protected System.Web.UI.WebControls.ImageButton ImageButton2;
    protected ASP.control_footer_ascx Footer1;
    protected System.Web.UI.HtmlControls.HtmlForm form1;
    /// <summary>
    /// Filled by SetUpdateTime from GetDateTime.ShowPossibleTimeZones on each request.
    /// SetUpdateTime then searches it for the server's local zone.
    /// </summary>
    private System.Collections.ObjectModel.ReadOnlyCollection<System.TimeZoneInfo> timeZones;
    /// <summary>
    /// Captured once when the page object is built for a request, so every use within that request
    /// sees the same instant. SetUpdateTime turns it into local time by adding the local zone's
    /// offset.
    /// </summary>
    private System.DateTime UTC = System.DateTime.Now.ToUniversalTime();
    /// <summary>
    /// Helper whose ShowPossibleTimeZones supplies the zone list that SetUpdateTime searches.
    /// </summary>
    private GlobalDateTime GetDateTime = new GlobalDateTime();
    protected System.Web.Profile.DefaultProfile Profile {
        get {
            return (System.Web.Profile.DefaultProfile)this.Context.Profile;
        }
    }
    protected System.Web.HttpApplication ApplicationInstance {
        get {
            return this.Context.ApplicationInstance;
        }
    }
    /// <summary>
    /// The redirect comes first, so the later steps that read Session["uid"] only run for a
    /// signed-in seeker. Response.Redirect(string) ends the response, so nothing after it runs in
    /// that case.
    /// </summary>
    protected void Page_Load(object sender, System.EventArgs e) {
        if (this.Session["uid"] == null) {
            this.Response.Redirect("~/HomeJobSeeker.aspx");
        }
        // Runs on postbacks too, so any grid edit, list change or button click on this page also
        // refreshes the stored last-update time.
        this.SetUpdateTime();
        // The added client OnClick returns the script function's result. A false result cancels
        // the link's postback, so inkSubmit_Click and lnkSubmitExp_Click only run when the page
        // script lets the click through.
        this.inkSubmit.Attributes.Add("OnClick", "JavaScript:return validateQual();");
        this.lnkSubmitExp.Attributes.Add("OnClick", "JavaScript:return validateExp();");
        // Controls keep their values across postbacks through view state, so the database load
        // happens only on the first GET. Reloading on a postback would overwrite what the user
        // just typed before the click handler reads it.
        if (!this.Page.IsPostBack) {
            // Display fills the day list by stored value, and Initiateday runs after it and
            // rebinds drBDay with its "Day" placeholder and days 01 to 31.
            this.Display();
            this.Initiateday();
        }
    }
    /// <summary>
    /// Fills drCurrentCountry with every Country row. A "Select Country" item with value "0" is
    /// added at the top. CurrentState reads this list's selected text to narrow its own query.
    /// </summary>
    private void CurrentCountry() {
        string s = NORROZA.GlobalConnection.common();
        System.Data.SqlClient.SqlConnection sqlConnection = new System.Data.SqlClient.SqlConnection(s);
        try {
            sqlConnection.Open();
            string cmdText = "select Country from tblCountry";
            System.Data.SqlClient.SqlCommand selectCommand = new System.Data.SqlClient.SqlCommand(cmdText, sqlConnection);
            System.Data.SqlClient.SqlDataAdapter sqlDataAdapter = new System.Data.SqlClient.SqlDataAdapter();
            System.Data.DataSet dataSet = new System.Data.DataSet();
            sqlDataAdapter.SelectCommand = selectCommand;
            sqlDataAdapter.Fill(dataSet, "tblCountry");
            this.drCurrentCountry.DataSource = dataSet;
            this.drCurrentCountry.DataBind();
            // DataBind replaces the whole item list, so the placeholder has to be inserted after
            // binding or it would be wiped out.
            this.drCurrentCountry.Items.Insert(0, new System.Web.UI.WebControls.ListItem("Select Country", "0"));
        }
        catch (System.Exception ex) {
            this.lblMsg.Visible = true;
            this.lblMsg.Text = ex.Message;
        }
        finally {
            sqlConnection.Close();
        }
    }
    /// <summary>
    /// Fills drCurrentState with the states whose Count_id belongs to the country whose name
    /// matches drCurrentCountry's selected text. When the placeholder "Select Country" is selected,
    /// no country matches, so only "Select State" remains.
    /// </summary>
    private void CurrentState() {
        string s = NORROZA.GlobalConnection.common();
        System.Data.SqlClient.SqlConnection sqlConnection = new System.Data.SqlClient.SqlConnection(s);
        try {
            sqlConnection.Open();
            string cmdText = "select State_nm from tblState where Count_id in(select Count_id from tblCountry where Country=@Country)";
            System.Data.SqlClient.SqlCommand selectCommand = new System.Data.SqlClient.SqlCommand(cmdText, sqlConnection);
            selectCommand.Parameters.AddWithValue("@Country", this.drCurrentCountry.SelectedItem.Text);
            System.Data.SqlClient.SqlDataAdapter sqlDataAdapter = new System.Data.SqlClient.SqlDataAdapter();
            System.Data.DataSet dataSet = new System.Data.DataSet();
            sqlDataAdapter.SelectCommand = selectCommand;
            sqlDataAdapter.Fill(dataSet, "tblState");
            this.drCurrentState.DataSource = dataSet;
            this.drCurrentState.DataBind();
            this.drCurrentState.Items.Insert(0, new System.Web.UI.WebControls.ListItem("Select State", "0"));
        }
        catch (System.Exception ex) {
            this.lblMsg.Visible = true;
            this.lblMsg.Text = ex.Message;
        }
        finally {
            sqlConnection.Close();
        }
    }
    /// <summary>
    /// Fills drCurrentDistrict with districts matching both the selected current country and
    /// current state names, then puts "Select District" on top. Both parent lists must be bound and
    /// set before this runs.
    /// </summary>
    private void CurrentDistrict() {
        string s = NORROZA.GlobalConnection.common();
        System.Data.SqlClient.SqlConnection sqlConnection = new System.Data.SqlClient.SqlConnection(s);
        try {
            sqlConnection.Open();
            // The country and state filters are applied independently by Count_id and State_id
            // through name lookups. If the same state name exists under several countries, its
            // State_id values are all accepted.
            string cmdText = "select Dist_nm from tblDistrict where Count_id in(select Count_id from tblCountry where Country=@Country) and State_id in(select State_id from tblState where State_nm=@State)";
            System.Data.SqlClient.SqlCommand selectCommand = new System.Data.SqlClient.SqlCommand(cmdText, sqlConnection);
            selectCommand.Parameters.AddWithValue("@Country", this.drCurrentCountry.SelectedItem.Text);
            selectCommand.Parameters.AddWithValue("@State", this.drCurrentState.SelectedItem.Text);
            System.Data.SqlClient.SqlDataAdapter sqlDataAdapter = new System.Data.SqlClient.SqlDataAdapter();
            System.Data.DataSet dataSet = new System.Data.DataSet();
            sqlDataAdapter.SelectCommand = selectCommand;
            sqlDataAdapter.Fill(dataSet, "tblDistrict");
            this.drCurrentDistrict.DataSource = dataSet;
            this.drCurrentDistrict.DataBind();
            this.drCurrentDistrict.Items.Insert(0, new System.Web.UI.WebControls.ListItem("Select District", "0"));
        }
        catch (System.Exception ex) {
            this.lblMsg.Visible = true;
            this.lblMsg.Text = ex.Message;
        }
        finally {
            sqlConnection.Close();
        }
    }
    /// <summary>
    /// Loads the JobMaster row for the candidate into the form controls. The row's columns are read
    /// by position, not by name. It then binds each lookup list before filling its dependent list,
    /// and ends by loading the experience and qualification grids. Any failure, such as a missing
    /// row, lands in lblMsg through the catch.
    /// </summary>
    private void Display() {
        string s = NORROZA.GlobalConnection.common();
        System.Data.SqlClient.SqlConnection sqlConnection = new System.Data.SqlClient.SqlConnection(s);
        try {
            string cmdText = "select * from JobMaster where ID=@ID";
            // The session key is used first and the "uid" query string value second. Page_Load has
            // already redirected when the session has no key, so the fallback only matters if
            // Display is reached another way.
            string id = "";
            sqlConnection.Open();
            if (this.Session["uid"] != null) {
                id = this.Session["uid"].ToString();
            }
            else {
                id = this.Request.QueryString["uid"].ToString();
            }
            System.Data.SqlClient.SqlCommand selectCommand = new System.Data.SqlClient.SqlCommand(cmdText, sqlConnection);
            selectCommand.Parameters.AddWithValue("@ID", id);
            System.Data.SqlClient.SqlDataAdapter sqlDataAdapter = new System.Data.SqlClient.SqlDataAdapter();
            System.Data.DataSet dataSet = new System.Data.DataSet();
            sqlDataAdapter.SelectCommand = selectCommand;
            sqlDataAdapter.Fill(dataSet, "JobMaster");
            // Positions follow the column order of JobMaster as returned by select *: 1 to 3 are
            // the names, 5 is the birth date and 6 to 10 are the address and email fields. With no
            // matching row, Rows[0] throws and the catch shows the message.
            this.txtFName.Text = dataSet.Tables[0].Rows[0][1].ToString();
            this.txtMName.Text = dataSet.Tables[0].Rows[0][2].ToString();
            this.txtLName.Text = dataSet.Tables[0].Rows[0][3].ToString();
            this.drGender.SelectedItem.Text = dataSet.Tables[0].Rows[0][4].ToString();
            // "Empty" is a literal marker for an unset birth date. Any other value is parsed as
            // fixed-width text.
            string dob = dataSet.Tables[0].Rows[0][5].ToString();
            if (dob != "Empty") {
                // Update writes the date as day + "/" + month + "/" + year. A stored "05/03/1990"
                // gives day "05" from 0..1, month "03" from 3..4 and year "1990" from 6..9. A
                // shorter string makes Substring throw into the catch.
                string day = dob.Substring(0, 2);
                string month = dob.Substring(3, 2);
                string year = dob.Substring(6, 4);
                // FindByValue returns null when no item has that value. IndexOf(null) then gives
                // -1, which clears the selection instead of failing.
                this.drBDay.SelectedIndex = this.drBDay.Items.IndexOf(this.drBDay.Items.FindByValue(day));
                this.drBMonth.SelectedIndex = this.drBMonth.Items.IndexOf(this.drBMonth.Items.FindByValue(month));
                this.txtBYear.Text = year;
            }
            else {
                this.drBDay.SelectedIndex = 0;
                this.drBMonth.SelectedIndex = 0;
                this.txtBYear.Text = "";
            }
            this.txtPrAddress.Text = dataSet.Tables[0].Rows[0][6].ToString();
            this.txtPrPin.Text = dataSet.Tables[0].Rows[0][7].ToString();
            this.txtPeAddress.Text = dataSet.Tables[0].Rows[0][8].ToString();
            this.txtPePin.Text = dataSet.Tables[0].Rows[0][9].ToString();
            this.txtEmail.Text = dataSet.Tables[0].Rows[0][10].ToString();
            // Each list is bound before the list that depends on it, because Drop2Bind, Drop3Bind,
            // CurrentState and CurrentDistrict build their queries from the parent list's
            // SelectedItem.Text as it stands when they run.
            this.Drop11Bind();
            this.drCountryLiveIn.SelectedItem.Text = dataSet.Tables[0].Rows[0][11].ToString();
            this.drResidentList.SelectedItem.Text = dataSet.Tables[0].Rows[0][12].ToString();
            this.Drop1Bind();
            this.drCountryCTZEN.SelectedItem.Text = dataSet.Tables[0].Rows[0][13].ToString();
            this.Drop2Bind();
            this.drState.SelectedItem.Text = dataSet.Tables[0].Rows[0][14].ToString();
            this.Drop3Bind();
            this.drDistrict.SelectedItem.Text = dataSet.Tables[0].Rows[0][15].ToString();
            // The current location trio comes from columns 38 to 40 and is bound in the same
            // country, then state, then district order as the other trio.
            this.CurrentCountry();
            this.drCurrentCountry.SelectedItem.Text = dataSet.Tables[0].Rows[0][38].ToString();
            this.CurrentState();
            this.drCurrentState.SelectedItem.Text = dataSet.Tables[0].Rows[0][39].ToString();
            this.CurrentDistrict();
            this.drCurrentDistrict.SelectedItem.Text = dataSet.Tables[0].Rows[0][40].ToString();
            this.txtMobile.Text = dataSet.Tables[0].Rows[0][16].ToString();
            this.txtPhone.Text = dataSet.Tables[0].Rows[0][17].ToString();
            string passportNo = dataSet.Tables[0].Rows[0][18].ToString();
            // TextBox1 is a Label holding the comma-separated language text from column 34. The
            // same text is copied into Session["Language"].
            this.TextBox1.Text = dataSet.Tables[0].Rows[0][34].ToString();
            this.Session["Language"] = this.TextBox1.Text;
            // Both "Empty" and a blank value count as no passport. Index 1 of rbPassport is the
            // no-passport choice and index 0 is the has-passport choice, matching how Update and
            // rbPassport_SelectedIndexChanged read the list.
            if (passportNo == "Empty" || passportNo == "") {
                this.ppassport.Visible = false;
                this.rbPassport.SelectedIndex = 1;
            }
            else {
                this.ppassport.Visible = true;
                this.rbPassport.SelectedIndex = 0;
                this.txtPassNo.Text = passportNo;
                this.txtPDate.Text = dataSet.Tables[0].Rows[0][19].ToString();
            }
            // Profession, category and sub-category are bound in that order, because FnCategory
            // filters by the selected profession text and FnSubCategory by both.
            this.FnProfessionShow();
            this.drProfessional.SelectedItem.Text = dataSet.Tables[0].Rows[0][24].ToString();
            this.FnCategory();
            this.drProfessionCat.SelectedItem.Text = dataSet.Tables[0].Rows[0][29].ToString();
            this.FnSubCategory();
            this.drProfessionSubCat.SelectedItem.Text = dataSet.Tables[0].Rows[0][30].ToString();
            this.FnShowQual();
            this.drQualification.SelectedItem.Text = dataSet.Tables[0].Rows[0][32].ToString();
            // The stored experience text (column 20) is matched against item texts. With no match,
            // IndexOf gives -1 and the selection is cleared.
            this.drExp.SelectedIndex = this.drExp.Items.IndexOf(this.drExp.Items.FindByText(dataSet.Tables[0].Rows[0][20].ToString()));
            // Only a choice other than the "Work Experience?" placeholder and "Fresher" restores
            // the years-of-experience value from column 21 and enables that list. In both branches
            // the experience grid is reloaded.
            if (this.drExp.SelectedItem.Text != "Work Experience?" && this.drExp.SelectedItem.Text != "Fresher") {
                this.drExperience.SelectedIndex = this.drExperience.Items.IndexOf(this.drExperience.Items.FindByText(dataSet.Tables[0].Rows[0][21].ToString()));
                this.drExperience.Enabled = true;
                this.ShowExp();
            }
            else {
                this.drExperience.SelectedIndex = 0;
                this.drExperience.Enabled = false;
                this.ShowExp();
            }
            this.ShowQual();
        }
        catch (System.Exception ex) {
            this.lblMsg.Visible = true;
            this.lblMsg.Text = ex.Message;
        }
        finally {
            sqlConnection.Close();
        }
    }
    /// <summary>
    /// Binds the candidate's JobQualification rows, ordered by QualNum, into GridView1. With no
    /// rows, the grid and its Div1 wrapper are hidden and the lblQual notice is shown instead. The
    /// grid edit, update, cancel, delete and insert handlers call this to redraw.
    /// </summary>
    private void ShowQual() {
        string s = NORROZA.GlobalConnection.common();
        System.Data.SqlClient.SqlConnection sqlConnection = new System.Data.SqlClient.SqlConnection(s);
        string cmdText = "select * from JobQualification where ID=@ID order by QualNum";
        string id = "";
        // The connection is never opened here, because SqlDataAdapter.Fill opens a closed
        // connection itself and closes it again when done.
        try {
            if (this.Session["uid"] != null) {
                id = this.Session["uid"].ToString();
            }
            else {
                id = this.Request.QueryString["uid"].ToString();
            }
            System.Data.SqlClient.SqlCommand selectCommand = new System.Data.SqlClient.SqlCommand(cmdText, sqlConnection);
            selectCommand.Parameters.AddWithValue("@ID", id);
            System.Data.SqlClient.SqlDataAdapter sqlDataAdapter = new System.Data.SqlClient.SqlDataAdapter();
            System.Data.DataSet dataSet = new System.Data.DataSet();
            sqlDataAdapter.SelectCommand = selectCommand;
            sqlDataAdapter.Fill(dataSet, "JobQualification");
            // The grid's current EditIndex is kept across the rebind, so a row put into edit mode
            // by GridView1_Edit stays editable after this call.
            if (dataSet.Tables[0].Rows.Count > 0) {
                this.GridView1.DataSource = dataSet;
                this.GridView1.DataBind();
                this.GridView1.Visible = true;
                this.Div1.Visible = true;
                this.lblQual.Visible = false;
            }
            else {
                this.GridView1.Visible = false;
                this.Div1.Visible = false;
                this.lblQual.Visible = true;
            }
        }
        catch (System.Exception ex) {
            this.lblMsg.Visible = true;
            this.lblMsg.Text = ex.Message;
        }
        finally {
            sqlConnection.Close();
        }
    }
    /// <summary>
    /// Same pattern as ShowQual for JobExperience rows ordered by ExpNum, using GridView2, Div2 and
    /// lblExp. Fill opens and closes the connection itself.
    /// </summary>
    private void ShowExp() {
        string s = NORROZA.GlobalConnection.common();
        System.Data.SqlClient.SqlConnection sqlConnection = new System.Data.SqlClient.SqlConnection(s);
        string cmdText = "select * from JobExperience where ID=@ID order by ExpNum";
        string id = "";
        try {
            if (this.Session["uid"] != null) {
                id = this.Session["uid"].ToString();
            }
            else {
                id = this.Request.QueryString["uid"].ToString();
            }
            System.Data.SqlClient.SqlCommand selectCommand = new System.Data.SqlClient.SqlCommand(cmdText, sqlConnection);
            selectCommand.Parameters.AddWithValue("@ID", id);
            System.Data.SqlClient.SqlDataAdapter sqlDataAdapter = new System.Data.SqlClient.SqlDataAdapter();
            System.Data.DataSet dataSet = new System.Data.DataSet();
            sqlDataAdapter.SelectCommand = selectCommand;
            sqlDataAdapter.Fill(dataSet, "JobExperience");
            if (dataSet.Tables[0].Rows.Count > 0) {
                this.GridView2.DataSource = dataSet;
                this.GridView2.DataBind();
                this.GridView2.Visible = true;
                this.Div2.Visible = true;
                this.lblExp.Visible = false;
            }
            else {
                this.GridView2.Visible = false;
                this.Div2.Visible = false;
                this.lblExp.Visible = true;
            }
        }
        catch (System.Exception ex) {
            this.lblMsg.Visible = true;
            this.lblMsg.Text = ex.Message.ToString();
        }
        finally {
            sqlConnection.Close();
            sqlConnection.Dispose();
        }
    }
    /// <summary>
    /// Loads qualification names through the shared drop-data helper, using its "tblQualification"
    /// table. It then frames the bound items with a top placeholder and a trailing "Other" item.
    /// Choosing "Other" makes drQualification_SelectedIndexChanged show txtHQ, and Update then
    /// saves txtHQ's text instead.
    /// </summary>
    private void FnShowQual() {
        string s = NORROZA.GlobalConnection.common();
        NORROZA.DropData dropData = new NORROZA.DropData();
        dropData.Str = s;
        System.Data.DataSet dataSet = dropData.Qualification();
        this.drQualification.DataSource = dataSet;
        this.drQualification.DataMember = "tblQualification";
        this.drQualification.DataBind();
        // The count is taken before the placeholder goes in. With 6 qualifications, the
        // placeholder lands at 0, the names at 1 to 6, and "Other" at 6 + 1 = 7, which is the end
        // of the list.
        int count = this.drQualification.Items.Count;
        this.drQualification.Items.Insert(0, new System.Web.UI.WebControls.ListItem("Select Highest Qualification", "0"));
        this.drQualification.Items.Insert(count + 1, new System.Web.UI.WebControls.ListItem("Other", "Other"));
    }
    /// <summary>
    /// Fills drProfessional with the distinct Profession values of JobCategory, aliased A. The top
    /// item has value "Select" rather than "0", and "Other" is appended last.
    /// </summary>
    private void FnProfessionShow() {
        string s = NORROZA.GlobalConnection.common();
        System.Data.SqlClient.SqlConnection sqlConnection = new System.Data.SqlClient.SqlConnection(s);
        try {
            sqlConnection.Open();
            System.Data.SqlClient.SqlCommand selectCommand = new System.Data.SqlClient.SqlCommand("SELECT Distinct Profession AS A FROM  JobCategory", sqlConnection);
            selectCommand.ExecuteNonQuery();
            System.Data.DataSet dataSet = new System.Data.DataSet();
            System.Data.SqlClient.SqlDataAdapter sqlDataAdapter = new System.Data.SqlClient.SqlDataAdapter();
            sqlDataAdapter.SelectCommand = selectCommand;
            sqlDataAdapter.Fill(dataSet);
            // With 4 professions bound, the "Select Profession" insert shifts them to 1 to 4, so
            // inserting at count + 1 = 5 places "Other" last.
            int count = dataSet.Tables[0].Rows.Count;
            this.drProfessional.DataSource = dataSet;
            this.drProfessional.DataBind();
            this.drProfessional.Items.Insert(0, new System.Web.UI.WebControls.ListItem("Select Profession", "Select"));
            this.drProfessional.Items.Insert(count + 1, new System.Web.UI.WebControls.ListItem("Other", "Other"));
        }
        catch (System.Exception ex) {
            this.lblMsg.Visible = true;
            this.lblMsg.Text = ex.Message;
        }
        finally {
            sqlConnection.Close();
        }
    }
    /// <summary>
    /// Fills drProfessionCat with the distinct categories for the profession whose text is selected
    /// in drProfessional. If the selected item is the "Select Profession" placeholder or "Other",
    /// no rows match, and only the placeholder and "Other" remain.
    /// </summary>
    private void FnCategory() {
        string s = NORROZA.GlobalConnection.common();
        System.Data.SqlClient.SqlConnection sqlConnection = new System.Data.SqlClient.SqlConnection(s);
        try {
            sqlConnection.Open();
            System.Data.SqlClient.SqlCommand sqlCommand = new System.Data.SqlClient.SqlCommand("SELECT Distinct Category AS A FROM  JobCategory where Profession=@Profession", sqlConnection);
            // The parameter is declared VarChar(50), so a profession text longer than 50
            // characters is cut to that size when sent.
            System.Data.SqlClient.SqlParameter sqlParameter = sqlCommand.Parameters.Add("@Profession", System.Data.SqlDbType.VarChar, 50);
            sqlParameter.Direction = System.Data.ParameterDirection.Input;
            sqlParameter.Value = this.drProfessional.SelectedItem.Text;
            sqlCommand.ExecuteNonQuery();
            System.Data.DataSet dataSet = new System.Data.DataSet();
            System.Data.SqlClient.SqlDataAdapter sqlDataAdapter = new System.Data.SqlClient.SqlDataAdapter();
            sqlDataAdapter.SelectCommand = sqlCommand;
            sqlDataAdapter.Fill(dataSet);
            int count = dataSet.Tables[0].Rows.Count;
            this.drProfessionCat.DataSource = dataSet;
            this.drProfessionCat.DataBind();
            this.drProfessionCat.Items.Insert(0, new System.Web.UI.WebControls.ListItem("Select Category", "Select"));
            this.drProfessionCat.Items.Insert(count + 1, new System.Web.UI.WebControls.ListItem("Other", "Other"));
        }
        catch (System.Exception ex) {
            this.lblMsg.Visible = true;
            this.lblMsg.Text = ex.Message;
        }
        finally {
            sqlConnection.Close();
        }
    }
    /// <summary>
    /// Fills drProfessionSubCat with the distinct sub-categories for the selected profession and
    /// category texts. It brackets them with "Select Sub Category" and "Other" the same way the
    /// parent lists are.
    /// </summary>
    private void FnSubCategory() {
        string s = NORROZA.GlobalConnection.common();
        System.Data.SqlClient.SqlConnection sqlConnection = new System.Data.SqlClient.SqlConnection(s);
        try {
            sqlConnection.Open();
            System.Data.SqlClient.SqlCommand sqlCommand = new System.Data.SqlClient.SqlCommand("SELECT Distinct SubCategory AS A FROM  JobCategory where Profession=@Profession and Category=@Category", sqlConnection);
            System.Data.SqlClient.SqlParameter sqlParameter = sqlCommand.Parameters.Add("@Profession", System.Data.SqlDbType.VarChar, 50);
            sqlParameter.Direction = System.Data.ParameterDirection.Input;
            sqlParameter.Value = this.drProfessional.SelectedItem.Text;
            sqlParameter = sqlCommand.Parameters.Add("@Category", System.Data.SqlDbType.VarChar, 50);
            sqlParameter.Direction = System.Data.ParameterDirection.Input;
            sqlParameter.Value = this.drProfessionCat.SelectedItem.Text;
            sqlCommand.ExecuteNonQuery();
            System.Data.DataSet dataSet = new System.Data.DataSet();
            System.Data.SqlClient.SqlDataAdapter sqlDataAdapter = new System.Data.SqlClient.SqlDataAdapter();
            sqlDataAdapter.SelectCommand = sqlCommand;
            sqlDataAdapter.Fill(dataSet);
            int count = dataSet.Tables[0].Rows.Count;
            this.drProfessionSubCat.DataSource = dataSet;
            this.drProfessionSubCat.DataBind();
            this.drProfessionSubCat.Items.Insert(0, new System.Web.UI.WebControls.ListItem("Select Sub Category", "Select"));
            this.drProfessionSubCat.Items.Insert(count + 1, new System.Web.UI.WebControls.ListItem("Other", "Other"));
        }
        catch (System.Exception ex) {
            this.lblMsg.Visible = true;
            this.lblMsg.Text = ex.Message;
        }
        finally {
            sqlConnection.Close();
        }
    }
    /// <summary>
    /// Fills drCountryCTZEN with all countries plus a "Select Country" placeholder of value "0".
    /// Drop2Bind reads this list to build the state list.
    /// </summary>
    private void Drop1Bind() {
        string s = NORROZA.GlobalConnection.common();
        System.Data.SqlClient.SqlConnection sqlConnection = new System.Data.SqlClient.SqlConnection(s);
        try {
            sqlConnection.Open();
            string cmdText = "select Country from tblCountry";
            System.Data.SqlClient.SqlCommand selectCommand = new System.Data.SqlClient.SqlCommand(cmdText, sqlConnection);
            System.Data.SqlClient.SqlDataAdapter sqlDataAdapter = new System.Data.SqlClient.SqlDataAdapter();
            System.Data.DataSet dataSet = new System.Data.DataSet();
            sqlDataAdapter.SelectCommand = selectCommand;
            sqlDataAdapter.Fill(dataSet, "tblCountry");
            this.drCountryCTZEN.DataSource = dataSet;
            this.drCountryCTZEN.DataBind();
            this.drCountryCTZEN.Items.Insert(0, new System.Web.UI.WebControls.ListItem("Select Country", "0"));
        }
        catch (System.Exception ex) {
            this.lblMsg.Visible = true;
            this.lblMsg.Text = ex.Message;
        }
        finally {
            sqlConnection.Close();
        }
    }
    /// <summary>
    /// Fills drCountryLiveIn with all countries and the same placeholder. No other list depends on
    /// it here.
    /// </summary>
    private void Drop11Bind() {
        string s = NORROZA.GlobalConnection.common();
        System.Data.SqlClient.SqlConnection sqlConnection = new System.Data.SqlClient.SqlConnection(s);
        try {
            sqlConnection.Open();
            string cmdText = "select Country from tblCountry";
            System.Data.SqlClient.SqlCommand selectCommand = new System.Data.SqlClient.SqlCommand(cmdText, sqlConnection);
            System.Data.SqlClient.SqlDataAdapter sqlDataAdapter = new System.Data.SqlClient.SqlDataAdapter();
            System.Data.DataSet dataSet = new System.Data.DataSet();
            sqlDataAdapter.SelectCommand = selectCommand;
            sqlDataAdapter.Fill(dataSet, "tblCountry");
            this.drCountryLiveIn.DataSource = dataSet;
            this.drCountryLiveIn.DataBind();
            this.drCountryLiveIn.Items.Insert(0, new System.Web.UI.WebControls.ListItem("Select Country", "0"));
        }
        catch (System.Exception ex) {
            this.lblMsg.Visible = true;
            this.lblMsg.Text = ex.Message;
        }
        finally {
            sqlConnection.Close();
        }
    }
    /// <summary>
    /// Rebuilds drState from the country selected in drCountryCTZEN. Drop3Bind must run after it
    /// for the district list to follow the new state list.
    /// </summary>
    private void Drop2Bind() {
        string s = NORROZA.GlobalConnection.common();
        System.Data.SqlClient.SqlConnection sqlConnection = new System.Data.SqlClient.SqlConnection(s);
        try {
            sqlConnection.Open();
            string cmdText = "select State_nm from tblState where Count_id in(select Count_id from tblCountry where Country=@Country)";
            System.Data.SqlClient.SqlCommand selectCommand = new System.Data.SqlClient.SqlCommand(cmdText, sqlConnection);
            selectCommand.Parameters.AddWithValue("@Country", this.drCountryCTZEN.SelectedItem.Text);
            System.Data.SqlClient.SqlDataAdapter sqlDataAdapter = new System.Data.SqlClient.SqlDataAdapter();
            System.Data.DataSet dataSet = new System.Data.DataSet();
            sqlDataAdapter.SelectCommand = selectCommand;
            sqlDataAdapter.Fill(dataSet, "tblState");
            this.drState.DataSource = dataSet;
            this.drState.DataBind();
            this.drState.Items.Insert(0, new System.Web.UI.WebControls.ListItem("Select State", "0"));
        }
        catch (System.Exception ex) {
            this.lblMsg.Visible = true;
            this.lblMsg.Text = ex.Message;
        }
        finally {
            sqlConnection.Close();
        }
    }
    /// <summary>
    /// Rebuilds the state list after a country change. It does the same work as
    /// drCountryCTZEN_SelectedIndexChanged.
    /// </summary>
    protected void DropDownList1_SelectedIndexChanged(object sender, System.EventArgs e) {
        this.Drop2Bind();
    }
    /// <summary>
    /// Rebuilds drDistrict from the selected drCountryCTZEN and drState texts, with a "Select
    /// District" placeholder on top.
    /// </summary>
    private void Drop3Bind() {
        string s = NORROZA.GlobalConnection.common();
        System.Data.SqlClient.SqlConnection sqlConnection = new System.Data.SqlClient.SqlConnection(s);
        try {
            sqlConnection.Open();
            string cmdText = "select Dist_nm from tblDistrict where Count_id in(select Count_id from tblCountry where Country=@Country) and State_id in(select State_id from tblState where State_nm=@State)";
            System.Data.SqlClient.SqlCommand selectCommand = new System.Data.SqlClient.SqlCommand(cmdText, sqlConnection);
            selectCommand.Parameters.AddWithValue("@Country", this.drCountryCTZEN.SelectedItem.Text);
            selectCommand.Parameters.AddWithValue("@State", this.drState.SelectedItem.Text);
            System.Data.SqlClient.SqlDataAdapter sqlDataAdapter = new System.Data.SqlClient.SqlDataAdapter();
            System.Data.DataSet dataSet = new System.Data.DataSet();
            sqlDataAdapter.SelectCommand = selectCommand;
            sqlDataAdapter.Fill(dataSet, "tblDistrict");
            this.drDistrict.DataSource = dataSet;
            this.drDistrict.DataBind();
            this.drDistrict.Items.Insert(0, new System.Web.UI.WebControls.ListItem("Select District", "0"));
        }
        catch (System.Exception ex) {
            this.lblMsg.Visible = true;
            this.lblMsg.Text = ex.Message;
        }
        finally {
            sqlConnection.Close();
        }
    }
    /// <summary>
    /// A country change reloads only the state list. The district list keeps its old items until a
    /// state is picked again.
    /// </summary>
    protected void drCountryCTZEN_SelectedIndexChanged(object sender, System.EventArgs e) {
        this.Drop2Bind();
    }
    /// <summary>
    /// A state change reloads the district list for the new country and state pair.
    /// </summary>
    protected void drState_SelectedIndexChanged(object sender, System.EventArgs e) {
        this.Drop3Bind();
    }
    /// <summary>
    /// A new profession reloads the category list. The sub-category list keeps its items until a
    /// category is chosen.
    /// </summary>
    protected void drProfessional_SelectedIndexChanged(object sender, System.EventArgs e) {
        this.FnCategory();
    }
    /// <summary>
    /// A new category reloads the sub-category list from the current profession and category texts.
    /// </summary>
    protected void drProfessionCat_SelectedIndexChanged(object sender, System.EventArgs e) {
        this.FnSubCategory();
    }
    /// <summary>
    /// The Save button's handler is attached before base.OnInit runs, so it is in place before the
    /// page processes postback events.
    /// </summary>
    protected override void OnInit(System.EventArgs e) {
        this.InitializeComponent();
        base.OnInit(e);
    }
    /// <summary>
    /// Without this line, clicking btnRegister would post back without saving anything, because
    /// Update is reached only through btnRegister_Click.
    /// </summary>
    protected void InitializeComponent() {
        this.btnRegister.Click += new System.Web.UI.ImageClickEventHandler(this.btnRegister_Click);
    }
    /// <summary>
    /// Acts as a one-shot copy button. Checking the box copies the present address and PIN into the
    /// permanent fields and then clears the box, so checking it again copies again.
    /// </summary>
    protected void cbSame_CheckedChanged(object sender, System.EventArgs e) {
        if (this.cbSame.Checked) {
            this.txtPeAddress.Text = this.txtPrAddress.Text;
            this.txtPePin.Text = this.txtPrPin.Text;
            this.cbSame.Checked = false;
        }
    }
    /// <summary>
    /// Clears the form on the client side only. It empties the text fields and moves the lists back
    /// to their first item without touching the database. The stored profile keeps its values until
    /// Update runs.
    /// </summary>
    private void fnReset() {
        System.Web.UI.WebControls.TextBox[] textBoxes = new System.Web.UI.WebControls.TextBox[]{
            this.txtFName,
            this.txtMName,
            this.txtLName,
            this.txtPrAddress,
            this.txtPeAddress,
            this.txtBYear,
            this.txtEmail,
            this.txtPassNo,
            this.txtMobile,
            this.txtPhone
        };
        foreach (System.Web.UI.WebControls.TextBox textBox in textBoxes) {
            textBox.Text = "";
        }
        this.drBMonth.SelectedIndex = 0;
        this.drExp.SelectedIndex = 0;
        this.drBDay.SelectedIndex = 0;
        this.lblMsg.Visible = true;
        this.lblMsg.Text = "";
        this.lblMsg.Visible = false;
        this.drCountryLiveIn.SelectedIndex = 0;
        this.drCountryCTZEN.SelectedIndex = 0;
        this.drState.SelectedIndex = 0;
        this.drDistrict.SelectedIndex = 0;
        this.drQualification.SelectedIndex = 0;
        this.drProfessionCat.SelectedIndex = 0;
        this.drProfessionSubCat.SelectedIndex = 0;
        this.drProfessionCat.SelectedIndex = 0;
        // Resets the "qual" and "expr" session counters to 1 and 0.
        this.Session["qual"] = 1;
        this.Session["expr"] = 0;
        // The passport choice is moved to index 0, the has-passport choice, and the passport panel
        // is hidden.
        this.rbPassport.SelectedIndex = -1;
        this.drLang.SelectedIndex = 0;
        this.drGender.SelectedIndex = 0;
        this.drGender.SelectedItem.Text = "Select";
        this.txtPrPin.Text = "";
        this.txtPePin.Text = "";
        this.drProfessional.SelectedIndex = 0;
        this.drProfessionCat.SelectedIndex = 0;
        this.drProfessionSubCat.SelectedIndex = 0;
        this.drExp.SelectedIndex = 0;
        this.drExperience.SelectedIndex = 0;
        this.rbPassport.SelectedIndex = 0;
        this.ppassport.Visible = false;
        this.txtHQ.Text = "";
        this.txtPassNo.Text = "";
    }
    /// <summary>
    /// Writes every profile control back to the JobMaster row keyed by Session["uid"]. It uses
    /// typed parameters and picks a substitute value for several fields based on other choices.
    /// Exactly one affected row counts as success and reloads the form through Display. Any other
    /// count, or a thrown exception, shows a message in lblMsg.
    /// </summary>
    private void Update() {
        string s = NORROZA.GlobalConnection.common();
        System.Data.SqlClient.SqlConnection sqlConnection = new System.Data.SqlClient.SqlConnection(s);
        try {
            sqlConnection.Open();
            string cmdText = "update JobMaster set FName=@FName,MName=@MName,LName=@LName,Dob=@Dob,Gender=@Gender,PresentAddr=@PresentAddr,PermanentAddr=@PermanentAddr,PIN1=@PIN1,PIN2=@PIN2,CountryLiveIn=@CountryLiveIn,ResidentialStatus=@ResidentialStatus,CountryCTZEN=@CountryCTZEN,State=@State,District=@District,Email=@Email,MobileNo=@MobileNo,PhoneNo=@PhoneNo,PassportNo=@PassportNo,ValidUpTo=@ValidUpTo,Experience=@Experience,YearOfExp=@YearOfExp,SubmitDate=@SubmitDate,Passport=@Passport,Profession=@Profession,Category=@Category,SubCategory=@SubCategory,HQual=@HQual,LangKnown=@LangKnown,CurrentCountry=@CurrentCountry,CurrentState=@CurrentState,CurrentDistrict=@CurrentDistrict where ID=@ID";
            System.Data.SqlClient.SqlCommand sqlCommand = new System.Data.SqlClient.SqlCommand(cmdText, sqlConnection);
            // The row key is sent as VarChar(50) taken from the session. If the key is missing,
            // ToString throws, which the catch below reports.
            System.Data.SqlClient.SqlParameter sqlParameter = sqlCommand.Parameters.Add("@ID", System.Data.SqlDbType.VarChar, 50);
            sqlParameter.Direction = System.Data.ParameterDirection.Input;
            sqlParameter.Value = this.Session["uid"].ToString();
            sqlParameter = sqlCommand.Parameters.Add("@FName", System.Data.SqlDbType.VarChar, 50);
            sqlParameter.Direction = System.Data.ParameterDirection.Input;
            sqlParameter.Value = this.txtFName.Text.ToString();
            sqlParameter = sqlCommand.Parameters.Add("@MName", System.Data.SqlDbType.VarChar, 50);
            sqlParameter.Direction = System.Data.ParameterDirection.Input;
            sqlParameter.Value = this.txtMName.Text.ToString();
            sqlParameter = sqlCommand.Parameters.Add("@LName", System.Data.SqlDbType.VarChar, 50);
            sqlParameter.Direction = System.Data.ParameterDirection.Input;
            sqlParameter.Value = this.txtLName.Text;
            sqlParameter = sqlCommand.Parameters.Add("@Gender", System.Data.SqlDbType.VarChar, 50);
            sqlParameter.Direction = System.Data.ParameterDirection.Input;
            sqlParameter.Value = this.drGender.SelectedItem.Text;
            // Stored as day/month/year from the two lists' values and the year text. Day "05",
            // month "03" and year "1990" give "05/03/1990", which is the layout Display's
            // Substring calls expect.
            sqlParameter = sqlCommand.Parameters.Add("@Dob", System.Data.SqlDbType.VarChar, 50);
            sqlParameter.Direction = System.Data.ParameterDirection.Input;
            sqlParameter.Value = this.drBDay.SelectedValue + "/" + this.drBMonth.SelectedValue + "/" + this.txtBYear.Text;
            sqlParameter = sqlCommand.Parameters.Add("@PresentAddr", System.Data.SqlDbType.VarChar, 1000);
            sqlParameter.Direction = System.Data.ParameterDirection.Input;
            sqlParameter.Value = this.txtPrAddress.Text;
            sqlParameter = sqlCommand.Parameters.Add("@PermanentAddr", System.Data.SqlDbType.VarChar, 1000);
            sqlParameter.Direction = System.Data.ParameterDirection.Input;
            sqlParameter.Value = this.txtPeAddress.Text;
            // PIN1 and PIN2 are typed as Int but given the text box strings. Conversion happens at
            // execution, so non-numeric or empty PIN text throws there, and lblMsg shows the
            // message.
            sqlParameter = sqlCommand.Parameters.Add("@PIN1", System.Data.SqlDbType.Int, 4);
            sqlParameter.Direction = System.Data.ParameterDirection.Input;
            sqlParameter.Value = this.txtPrPin.Text;
            sqlParameter = sqlCommand.Parameters.Add("@PIN2", System.Data.SqlDbType.Int, 4);
            sqlParameter.Direction = System.Data.ParameterDirection.Input;
            sqlParameter.Value = this.txtPePin.Text;
            sqlParameter = sqlCommand.Parameters.Add("@CountryLiveIn", System.Data.SqlDbType.VarChar, 50);
            sqlParameter.Direction = System.Data.ParameterDirection.Input;
            sqlParameter.Value = this.drCountryLiveIn.SelectedItem.Text;
            sqlParameter = sqlCommand.Parameters.Add("@ResidentialStatus", System.Data.SqlDbType.VarChar, 50);
            sqlParameter.Direction = System.Data.ParameterDirection.Input;
            sqlParameter.Value = this.drResidentList.SelectedItem.Text;
            sqlParameter = sqlCommand.Parameters.Add("@CountryCTZEN", System.Data.SqlDbType.VarChar, 50);
            sqlParameter.Direction = System.Data.ParameterDirection.Input;
            sqlParameter.Value = this.drCountryCTZEN.SelectedItem.Text;
            sqlParameter = sqlCommand.Parameters.Add("@State", System.Data.SqlDbType.VarChar, 50);
            sqlParameter.Direction = System.Data.ParameterDirection.Input;
            sqlParameter.Value = this.drState.SelectedItem.Text;
            sqlParameter = sqlCommand.Parameters.Add("@District", System.Data.SqlDbType.VarChar, 50);
            sqlParameter.Direction = System.Data.ParameterDirection.Input;
            sqlParameter.Value = this.drDistrict.SelectedItem.Text;
            sqlParameter = sqlCommand.Parameters.Add("@Email", System.Data.SqlDbType.VarChar, 200);
            sqlParameter.Direction = System.Data.ParameterDirection.Input;
            sqlParameter.Value = this.txtEmail.Text;
            sqlParameter = sqlCommand.Parameters.Add("@MobileNo", System.Data.SqlDbType.VarChar, 50);
            sqlParameter.Direction = System.Data.ParameterDirection.Input;
            sqlParameter.Value = this.txtMobile.Text;
            sqlParameter = sqlCommand.Parameters.Add("@PhoneNo", System.Data.SqlDbType.VarChar, 50);
            sqlParameter.Direction = System.Data.ParameterDirection.Input;
            sqlParameter.Value = this.txtPhone.Text;
            // Index 0 is the has-passport choice, which sends the number and validity text. Any
            // other choice, or no choice, sends empty strings for both.
            if (this.rbPassport.SelectedIndex == 0) {
                sqlParameter = sqlCommand.Parameters.Add("@PassportNo", System.Data.SqlDbType.VarChar, 50);
                sqlParameter.Direction = System.Data.ParameterDirection.Input;
                sqlParameter.Value = this.txtPassNo.Text;
                sqlParameter = sqlCommand.Parameters.Add("@ValidUpTo", System.Data.SqlDbType.VarChar, 50);
                sqlParameter.Direction = System.Data.ParameterDirection.Input;
                sqlParameter.Value = this.txtPDate.Text;
            }
            else {
                sqlParameter = sqlCommand.Parameters.Add("@PassportNo", System.Data.SqlDbType.VarChar, 50);
                sqlParameter.Direction = System.Data.ParameterDirection.Input;
                sqlParameter.Value = "";
                sqlParameter = sqlCommand.Parameters.Add("@ValidUpTo", System.Data.SqlDbType.VarChar, 50);
                sqlParameter.Direction = System.Data.ParameterDirection.Input;
                sqlParameter.Value = "";
            }
            // DateTime.Now goes into a VarChar parameter, so the stored text uses the server's
            // current culture date format.
            sqlParameter = sqlCommand.Parameters.Add("@SubmitDate", System.Data.SqlDbType.VarChar, 50);
            sqlParameter.Direction = System.Data.ParameterDirection.Input;
            sqlParameter.Value = System.DateTime.Now;
            // The "Work Experience?" placeholder is saved as an empty string. Any other choice,
            // such as "Fresher" or "Experienced", is saved as its text.
            if (this.drExp.SelectedItem.Text != "Work Experience?") {
                sqlParameter = sqlCommand.Parameters.Add("@Experience", System.Data.SqlDbType.VarChar, 50);
                sqlParameter.Direction = System.Data.ParameterDirection.Input;
                sqlParameter.Value = this.drExp.SelectedItem.Text;
            }
            else {
                sqlParameter = sqlCommand.Parameters.Add("@Experience", System.Data.SqlDbType.VarChar, 50);
                sqlParameter.Direction = System.Data.ParameterDirection.Input;
                sqlParameter.Value = "";
            }
            // YearOfExp becomes "Fresh" unless drExp is exactly "Experienced" and drExperience is
            // not "Select". For example, "Experienced" with "3 Years" selected stores "3 Years",
            // while "Fresher" stores "Fresh" whatever drExperience shows.
            if (this.drExperience.SelectedItem.Text == "Select" || this.drExp.SelectedItem.Text != "Experienced") {
                sqlParameter = sqlCommand.Parameters.Add("@YearOfExp", System.Data.SqlDbType.VarChar, 50);
                sqlParameter.Direction = System.Data.ParameterDirection.Input;
                sqlParameter.Value = "Fresh";
            }
            else {
                sqlParameter = sqlCommand.Parameters.Add("@YearOfExp", System.Data.SqlDbType.VarChar, 50);
                sqlParameter.Direction = System.Data.ParameterDirection.Input;
                sqlParameter.Value = this.drExperience.SelectedItem.Text;
            }
            sqlParameter = sqlCommand.Parameters.Add("@Passport", System.Data.SqlDbType.VarChar, 50);
            sqlParameter.Direction = System.Data.ParameterDirection.Input;
            sqlParameter.Value = this.rbPassport.SelectedItem.Text;
            sqlParameter = sqlCommand.Parameters.Add("@Profession", System.Data.SqlDbType.VarChar, 50);
            sqlParameter.Direction = System.Data.ParameterDirection.Input;
            sqlParameter.Value = this.drProfessional.SelectedItem.Text;
            sqlParameter = sqlCommand.Parameters.Add("@Category", System.Data.SqlDbType.VarChar, 50);
            sqlParameter.Direction = System.Data.ParameterDirection.Input;
            sqlParameter.Value = this.drProfessionCat.SelectedItem.Text;
            sqlParameter = sqlCommand.Parameters.Add("@SubCategory", System.Data.SqlDbType.VarChar, 50);
            sqlParameter.Direction = System.Data.ParameterDirection.Input;
            sqlParameter.Value = this.drProfessionSubCat.SelectedItem.Text;
            // The highest qualification defaults to the free-text box and is replaced by the
            // list's text for any choice except "Other". With "Other" selected and txtHQ
            // "Diploma", "Diploma" is stored.
            string hQual = this.txtHQ.Text;
            if (this.drQualification.SelectedItem.Text != "Other") {
                hQual = this.drQualification.SelectedItem.Text;
            }
            sqlParameter = sqlCommand.Parameters.Add("@HQual", System.Data.SqlDbType.VarChar, 100);
            sqlParameter.Direction = System.Data.ParameterDirection.Input;
            sqlParameter.Value = hQual;
            sqlParameter = sqlCommand.Parameters.Add("@LangKnown", System.Data.SqlDbType.VarChar, 1000);
            sqlParameter.Direction = System.Data.ParameterDirection.Input;
            // Languages are saved from the TextBox1 label, which drLang_SelectedIndexChanged
            // builds and the clear links reset.
            sqlParameter.Value = this.TextBox1.Text;
            sqlParameter = sqlCommand.Parameters.Add("@CurrentCountry", System.Data.SqlDbType.VarChar, 50);
            sqlParameter.Direction = System.Data.ParameterDirection.Input;
            sqlParameter.Value = this.drCurrentCountry.SelectedItem.Text;
            sqlParameter = sqlCommand.Parameters.Add("@CurrentState", System.Data.SqlDbType.VarChar, 1000);
            sqlParameter.Direction = System.Data.ParameterDirection.Input;
            sqlParameter.Value = this.drCurrentState.SelectedItem.Text;
            sqlParameter = sqlCommand.Parameters.Add("@CurrentDistrict", System.Data.SqlDbType.VarChar, 1000);
            sqlParameter.Direction = System.Data.ParameterDirection.Input;
            sqlParameter.Value = this.drCurrentDistrict.SelectedItem.Text;
            // A count other than 1, including 0 when the key matches no row, is treated as a
            // failure.
            int num = sqlCommand.ExecuteNonQuery();
            if (num == 1) {
                this.lblMsg.Visible = true;
                this.lblMsg.Text = "&nbsp;You Have Successfully Changed Your Profile&nbsp;";
                // Display rebinds every lookup list and grid from the freshly saved row, so the
                // page shows what the database now holds.
                this.Display();
            }
            else {
                this.lblMsg.Visible = true;
                this.lblMsg.Text = "&nbsp;There Are Some Problem In Changing Profile&nbsp;";
            }
        }
        catch (System.Exception ex) {
            this.lblMsg.Visible = true;
            this.lblMsg.Text = ex.Message;
        }
        finally {
            sqlConnection.Close();
        }
    }
    /// <summary>
    /// Picking "Experienced" shows the experience grid area and lets the years list be changed.
    /// Picking "Fresher" hides the area, selects the "Fresher" item in the years list if one
    /// exists, and locks the list. Any other choice leaves both as they were.
    /// </summary>
    protected void drExp_SelectedIndexChanged(object sender, System.EventArgs e) {
        if (this.drExp.SelectedItem.Text == "Experienced") {
            this.Div2.Visible = true;
            this.drExperience.Enabled = true;
        }
        else {
            if (this.drExp.SelectedItem.Text == "Fresher") {
                this.Div2.Visible = false;
                this.drExperience.SelectedIndex = this.drExperience.Items.IndexOf(this.drExperience.Items.FindByText("Fresher"));
                this.drExperience.Enabled = false;
            }
        }
    }
    protected void btnMore_Click(object sender, System.EventArgs e) {
    }
    protected void btnLess_Click(object sender, System.EventArgs e) {
    }
    /// <summary>
    /// Clears the form through fnReset without saving anything.
    /// </summary>
    protected void btnReset_Click(object sender, System.Web.UI.ImageClickEventArgs e) {
        this.fnReset();
    }
    /// <summary>
    /// Reached through the handler attached in InitializeComponent, and saves the profile through
    /// Update.
    /// </summary>
    protected void btnRegister_Click(object sender, System.Web.UI.ImageClickEventArgs e) {
        this.Update();
    }
    /// <summary>
    /// Uploads a CV only when the candidate's candidatecv column holds the text "No CV Uploaded".
    /// It checks the extension, saves the file under the CV folder with the candidate key prefixed
    /// to the file name, and then records that relative path in the row. Messages for each outcome
    /// go to lblMsg.
    /// </summary>
    protected void ImageButton1_Click1(object sender, System.Web.UI.ImageClickEventArgs e) {
        // An empty posted file name means no file was chosen, so the database is not touched.
        if (this.FileUpload1.PostedFile.FileName != "") {
            try {
                string s = NORROZA.GlobalConnection.common();
                System.Data.SqlClient.SqlConnection sqlConnection = new System.Data.SqlClient.SqlConnection(s);
                try {
                    sqlConnection.Open();
                    string cmdText = "select candidatecv from JobMaster where ID=@ID";
                    System.Data.SqlClient.SqlCommand sqlCommand = new System.Data.SqlClient.SqlCommand(cmdText, sqlConnection);
                    sqlCommand.Parameters.AddWithValue("@ID", this.Session["uid"].ToString());
                    // ExecuteScalar returns null when no row matches, and that fails the
                    // comparison below. A database NULL comes back as DBNull, so the string cast
                    // throws into the inner catch.
                    string storedCv = (string)sqlCommand.ExecuteScalar();
                    if (storedCv == "No CV Uploaded") {
                        string cvPath = "";
                        if (this.FileUpload1.HasFile) {
                            string fileName = this.FileUpload1.FileName;
                            // Extensions are compared in lower case, so "CV.PDF" passes as ".pdf".
                            // A name such as "cv.exe" stops the handler before any file is
                            // written.
                            if (System.Array.IndexOf(new string[] { ".doc", ".docx", ".odt", ".pdf", ".rtf", ".txt" }, System.IO.Path.GetExtension(fileName).ToLower()) < 0) {
                                this.lblMsg.Visible = true;
                                this.lblMsg.Text = "&nbsp;Please Upload Your CV As A .doc, .docx, .odt, .pdf, .rtf Or .txt File&nbsp;";
                                return;
                            }
                            // The key and the file name are joined without a separator. Key "42"
                            // with "resume.pdf" is saved as CV\42resume.pdf in the page's folder,
                            // and a later upload with the same name overwrites it.
                            string savePath = this.Server.MapPath("CV\\") + this.Session["uid"].ToString();
                            savePath += fileName;
                            this.FileUpload1.SaveAs(savePath);
                            // The same relative path is kept in the session and written to the
                            // row, so other pages can link to it relative to the site.
                            cvPath = "CV\\" + this.Session["uid"].ToString() + fileName;
                            this.Session["cvpath"] = cvPath;
                            this.lblMsg.Visible = true;
                            this.lblMsg.Text = "&nbsp;Your File Was Uploaded As " + fileName + "&nbsp;";
                        }
                        else {
                            this.lblMsg.Visible = true;
                            this.lblMsg.Text = "&nbsp;You did not specify a file to upload&nbsp;";
                            return;
                        }
                        // The update runs only after SaveAs has succeeded. If saving throws, the
                        // inner catch reports it and the row keeps "No CV Uploaded".
                        string updateText = "update JobMaster set candidatecv=@candidatecv where ID=@ID";
                        System.Data.SqlClient.SqlCommand updateCommand = new System.Data.SqlClient.SqlCommand(updateText, sqlConnection);
                        System.Data.SqlClient.SqlParameter idParameter = new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.VarChar, 50);
                        idParameter.Value = this.Session["uid"].ToString();
                        updateCommand.Parameters.Add(idParameter);
                        System.Data.SqlClient.SqlParameter cvParameter = new System.Data.SqlClient.SqlParameter("@candidatecv", System.Data.SqlDbType.VarChar, 500);
                        cvParameter.Value = cvPath;
                        updateCommand.Parameters.Add(cvParameter);
                        int num = updateCommand.ExecuteNonQuery();
                        if (num == 1) {
                            this.lblMsg.Visible = true;
                            this.lblMsg.Text = "&nbsp;Your CV Uploaded Successfully&nbsp;";
                        }
                        else {
                            this.lblMsg.Visible = true;
                            this.lblMsg.Text = "&nbsp;There Are Some Problem While Uploading CV.Please Try Again&nbsp;";
                        }
                    }
                    else {
                        this.lblMsg.Visible = true;
                        this.lblMsg.Text = "&nbsp;You Have Already A CV Uploaded.Remove It.Then Upload A Fresh CV.<a href=SeekerAccount.aspx>Click Here</a>&nbsp;";
                    }
                }
                catch (System.Exception ex) {
                    this.lblMsg.Visible = true;
                    this.lblMsg.Text = ex.Message.ToString();
                }
                finally {
                    sqlConnection.Close();
                }
            }
            catch (System.Exception ex2) {
                this.lblMsg.Visible = true;
                this.lblMsg.Text = ex2.Message;
            }
        }
        else {
            this.lblMsg.Visible = true;
            this.lblMsg.Text = "&nbsp;Please Click On The Browse Button Then Upload&nbsp;";
        }
    }
    /// <summary>
    /// Leaves the edit page for the seeker account page without saving.
    /// </summary>
    protected void ImageButton2_Click(object sender, System.Web.UI.ImageClickEventArgs e) {
        this.Response.Redirect("SeekerAccount.aspx");
    }
    /// <summary>
    /// Appends the text of every currently selected language, each followed by a comma, to the
    /// TextBox1 label. With "English," already shown and "Hindi" selected, the label becomes
    /// "English,Hindi,".
    /// </summary>
    protected void drLang_SelectedIndexChanged(object sender, System.EventArgs e) {
        for (int i = 0; i < this.drLang.Items.Count; i++) {
            if (this.drLang.Items[i].Selected) {
                // "No Skill Mentioned" is the empty-list marker. The first language picked
                // replaces it instead of being appended after it.
                if (this.TextBox1.Text != "No Skill Mentioned") {
                    this.TextBox1.Text = this.TextBox1.Text + this.drLang.Items[i].Text + ",";
                }
                else {
                    this.TextBox1.Text = this.drLang.Items[i].Text + ",";
                }
            }
        }
    }
    /// <summary>
    /// Empties the language text and moves the list selection to its first item.
    /// </summary>
    protected void LinkButton1_Click(object sender, System.EventArgs e) {
        this.TextBox1.Text = "";
        this.drLang.SelectedIndex = 0;
    }
    /// <summary>
    /// Only the item whose text is exactly "I Have" reveals the passport number and date panel. Any
    /// other choice hides it, and Update then saves empty passport fields.
    /// </summary>
    protected void rbPassport_SelectedIndexChanged(object sender, System.EventArgs e) {
        if (this.rbPassport.SelectedItem.Text == "I Have") {
            this.ppassport.Visible = true;
        }
        else {
            this.ppassport.Visible = false;
        }
    }
    /// <summary>
    /// Empties the language text but leaves the list selection as it is.
    /// </summary>
    protected void LinkButton1_Click1(object sender, System.EventArgs e) {
        this.TextBox1.Text = "";
    }
    private void fnExp(System.Web.UI.WebControls.TextBox[] txt, int i) {
        string s = NORROZA.GlobalConnection.common();
        System.Data.SqlClient.SqlConnection sqlConnection = new System.Data.SqlClient.SqlConnection(s);
        System.Data.SqlClient.SqlCommand sqlCommand = null;
        sqlConnection.Open();
        try {
            string cmdText = "select companydetails,cursalary,duration,field from JobMaster where ID=@ID";
            System.Data.SqlClient.SqlCommand selectCommand = new System.Data.SqlClient.SqlCommand(cmdText, sqlConnection);
            selectCommand.Parameters.AddWithValue("@ID", this.Session["uid"].ToString());
            System.Data.SqlClient.SqlDataAdapter sqlDataAdapter = new System.Data.SqlClient.SqlDataAdapter();
            System.Data.DataSet dataSet = new System.Data.DataSet();
            sqlDataAdapter.SelectCommand = selectCommand;
            sqlDataAdapter.Fill(dataSet);
            if (dataSet.Tables[0].Rows.Count > 0) {
                sqlCommand = new System.Data.SqlClient.SqlCommand("update JobMaster set companydetails=@companydetails,cursalary=@cursalary,duration=@duration,field=@field where ID=@ID", sqlConnection);
                sqlCommand.Parameters.AddWithValue("@ID", this.Session["uid"].ToString());
                System.Convert.ToInt32(this.Session["expr"]);
                System.Data.SqlClient.SqlParameter sqlParameter = sqlCommand.Parameters.Add("@companydetails", System.Data.SqlDbType.Text);
                sqlParameter.Direction = System.Data.ParameterDirection.Input;
                sqlParameter.Value = txt[0].Text;
                sqlParameter = sqlCommand.Parameters.Add("@cursalary", System.Data.SqlDbType.VarChar);
                sqlParameter.Direction = System.Data.ParameterDirection.Input;
                sqlParameter.Value = txt[1].Text;
                sqlParameter = sqlCommand.Parameters.Add("@duration", System.Data.SqlDbType.Decimal);
                sqlParameter.Direction = System.Data.ParameterDirection.Input;
                sqlParameter.Value = System.Convert.ToDecimal(txt[2].Text);
                sqlParameter = sqlCommand.Parameters.Add("@field", System.Data.SqlDbType.VarChar);
                sqlParameter.Direction = System.Data.ParameterDirection.Input;
                sqlParameter.Value = txt[3].Text;
                sqlCommand.ExecuteNonQuery();
            }
            else {
                this.lblMsg.Visible = true;
                this.lblMsg.Text = "There Are Some Problem While Updating Experience Details&nbsp;";
            }
        }
        catch (System.Exception) {
            this.lblMsg.Visible = true;
            this.lblMsg.Text = "&nbsp;Insert Data In Correct Format In Experience Details&nbsp;";
            this.lblMsg.Visible = true;
        }
        finally {
            sqlConnection.Close();
        }
    }
    /// <summary>
    /// A month change rebuilds the day list for that month, using the year typed so far.
    /// </summary>
    protected void drBMonth_SelectedIndexChanged(object sender, System.EventArgs e) {
        this.fnactivateday();
        this.drBDay.Enabled = true;
    }
    /// <summary>
    /// Binds the days valid for the named month and year into the given list. The month is matched
    /// by English name, and any text that isn't February or a 30-day month, including a
    /// placeholder, gets 31 days. Unlike Initiateday, these lists have no "Day" placeholder.
    /// </summary>
    private void populateday(int yr, string mon, System.Web.UI.WebControls.DropDownList drDay) {
        string[] days29 = new string[]{
            "01",
            "02",
            "03",
            "04",
            "05",
            "06",
            "07",
            "08",
            "09",
            "10",
            "11",
            "12",
            "13",
            "14",
            "15",
            "16",
            "17",
            "18",
            "19",
            "20",
            "21",
            "22",
            "23",
            "24",
            "25",
            "26",
            "27",
            "28",
            "29"
        };
        string[] days28 = new string[]{
            "01",
            "02",
            "03",
            "04",
            "05",
            "06",
            "07",
            "08",
            "09",
            "10",
            "11",
            "12",
            "13",
            "14",
            "15",
            "16",
            "17",
            "18",
            "19",
            "20",
            "21",
            "22",
            "23",
            "24",
            "25",
            "26",
            "27",
            "28"
        };
        string[] days30 = new string[]{
            "01",
            "02",
            "03",
            "04",
            "05",
            "06",
            "07",
            "08",
            "09",
            "10",
            "11",
            "12",
            "13",
            "14",
            "15",
            "16",
            "17",
            "18",
            "19",
            "20",
            "21",
            "22",
            "23",
            "24",
            "25",
            "26",
            "27",
            "28",
            "29",
            "30"
        };
        string[] days31 = new string[]{
            "01",
            "02",
            "03",
            "04",
            "05",
            "06",
            "07",
            "08",
            "09",
            "10",
            "11",
            "12",
            "13",
            "14",
            "15",
            "16",
            "17",
            "18",
            "19",
            "20",
            "21",
            "22",
            "23",
            "24",
            "25",
            "26",
            "27",
            "28",
            "29",
            "30",
            "31"
        };
        // Gregorian leap rule: divisible by 4, but a century year only if divisible by 400. Worked
        // through: 1996 gives 29 days, 1900 fails the 400 test and gives 28, 2000 passes it and
        // gives 29, and 2001 gives 28.
        if (mon == "February") {
            if (yr % 4 == 0) {
                if (yr % 100 == 0) {
                    if (yr % 400 == 0) {
                        drDay.DataSource = days29;
                    }
                    else {
                        drDay.DataSource = days28;
                    }
                }
                else {
                    drDay.DataSource = days29;
                }
            }
            else {
                drDay.DataSource = days28;
            }
        }
        else {
            // April, June, September and November get 30 days, and every other month gets 31.
            if (mon == "September" || mon == "April" || mon == "June" || mon == "November") {
                drDay.DataSource = days30;
            }
            else {
                drDay.DataSource = days31;
            }
        }
        // Binding replaces the list's items, so a previously selected day that the new month
        // lacks, such as 31 for April, is no longer offered.
        drDay.DataBind();
        drDay.Enabled = true;
    }
    /// <summary>
    /// Fills the birth-day list with a "Day" placeholder and days 01 to 31, regardless of month.
    /// Page_Load calls it on first load, and populateday narrows the list when a month is chosen.
    /// </summary>
    private void Initiateday() {
        string[] dataSource = new string[]{
            "Day",
            "01",
            "02",
            "03",
            "04",
            "05",
            "06",
            "07",
            "08",
            "09",
            "10",
            "11",
            "12",
            "13",
            "14",
            "15",
            "16",
            "17",
            "18",
            "19",
            "20",
            "21",
            "22",
            "23",
            "24",
            "25",
            "26",
            "27",
            "28",
            "29",
            "30",
            "31"
        };
        this.drBDay.DataSource = dataSource;
        this.drBDay.DataBind();
        this.drBDay.Enabled = true;
    }
    /// <summary>
    /// Rebuilds the day list for the selected month, using the year text when it parses as an
    /// integer.
    /// </summary>
    private void fnactivateday() {
        int year;
        // An empty or non-numeric year falls back to 2000. 2000 is a leap year, so February then
        // offers 29 days.
        if (!int.TryParse(this.txtBYear.Text, out year)) {
            year = 2000;
        }
        string selectedItem = this.drBMonth.SelectedItem.Text;
        this.populateday(year, selectedItem, this.drBDay);
    }
    /// <summary>
    /// Puts the clicked row into edit mode and redraws the grid so its edit controls appear. The
    /// index is also stored under the "EditIndex" view state key, which GridView2_Edit writes too.
    /// </summary>
    protected void GridView1_Edit(object sender, System.Web.UI.WebControls.GridViewEditEventArgs e) {
        this.GridView1.EditIndex = e.NewEditIndex;
        this.ViewState["EditIndex"] = this.GridView1.EditIndex;
        this.ShowQual();
    }
    /// <summary>
    /// Saves an edited qualification row. It reads the row's original QualNum from DataKeys and the
    /// new values from the edit text boxes by cell position. It updates the matching row, including
    /// a possible renumbering, and leaves edit mode on success.
    /// </summary>
    protected void GridView1_Update(object sender, System.Web.UI.WebControls.GridViewUpdateEventArgs e) {
        string s = NORROZA.GlobalConnection.common();
        System.Data.SqlClient.SqlConnection sqlConnection = new System.Data.SqlClient.SqlConnection(s);
        System.Data.SqlClient.SqlCommand sqlCommand = null;
        // The original number comes from DataKeys, because the first cell's text box may now hold
        // a changed number. The WHERE clause needs the old value to find the row.
        string qualNum = this.GridView1.DataKeys[e.RowIndex].Value.ToString();
        // Each edit cell is expected to hold a TextBox as its first control, in this column order:
        // number, institute, board, exam, year passed, total marks and out of. A different column
        // layout makes these casts throw before the try.
        System.Web.UI.WebControls.TextBox newQualNumBox = (System.Web.UI.WebControls.TextBox)this.GridView1.Rows[e.RowIndex].Cells[0].Controls[0];
        System.Web.UI.WebControls.TextBox instituteBox = (System.Web.UI.WebControls.TextBox)this.GridView1.Rows[e.RowIndex].Cells[1].Controls[0];
        System.Web.UI.WebControls.TextBox boardBox = (System.Web.UI.WebControls.TextBox)this.GridView1.Rows[e.RowIndex].Cells[2].Controls[0];
        System.Web.UI.WebControls.TextBox examBox = (System.Web.UI.WebControls.TextBox)this.GridView1.Rows[e.RowIndex].Cells[3].Controls[0];
        System.Web.UI.WebControls.TextBox yoPassBox = (System.Web.UI.WebControls.TextBox)this.GridView1.Rows[e.RowIndex].Cells[4].Controls[0];
        System.Web.UI.WebControls.TextBox totalMarksBox = (System.Web.UI.WebControls.TextBox)this.GridView1.Rows[e.RowIndex].Cells[5].Controls[0];
        System.Web.UI.WebControls.TextBox outOfBox = (System.Web.UI.WebControls.TextBox)this.GridView1.Rows[e.RowIndex].Cells[6].Controls[0];
        // Setting QualNum from @NewQualNum lets an edit renumber the row. This path does not run
        // the duplicate check that inkSubmit_Click performs.
        string cmdText = "update JobQualification set Institute=@Institute,Board_University=@Board_University,Exam=@Exam,YoPass=@YoPass,TotalMarks=@TotalMarks,OutOf=@OutOf,QualNum=@NewQualNum where ID=@ID and QualNum=@QualNum";
        string id = this.Session["uid"].ToString();
        try {
            sqlConnection.Open();
            sqlCommand = new System.Data.SqlClient.SqlCommand(cmdText, sqlConnection);
            sqlCommand.Parameters.AddWithValue("@Institute", instituteBox.Text);
            sqlCommand.Parameters.AddWithValue("@Board_University", boardBox.Text);
            sqlCommand.Parameters.AddWithValue("@Exam", examBox.Text);
            sqlCommand.Parameters.AddWithValue("@YoPass", yoPassBox.Text);
            sqlCommand.Parameters.AddWithValue("@TotalMarks", totalMarksBox.Text);
            sqlCommand.Parameters.AddWithValue("@OutOf", outOfBox.Text);
            sqlCommand.Parameters.AddWithValue("@NewQualNum", newQualNumBox.Text);
            sqlCommand.Parameters.AddWithValue("@ID", id);
            sqlCommand.Parameters.AddWithValue("@QualNum", qualNum);
            int num = sqlCommand.ExecuteNonQuery();
            // Only exactly one changed row clears edit mode and redraws. Otherwise the row stays
            // in edit mode with an error note.
            if (num == 1) {
                this.lblQualMsg.Text = "Qulification Details Updated Successfully";
                this.GridView1.EditIndex = -1;
                this.ShowQual();
            }
            else {
                this.lblQualMsg.Text = "Error While Updating Qulification";
            }
        }
        catch (System.Exception ex) {
            this.lblMsg.Visible = true;
            this.lblMsg.Text = ex.Message.ToString();
        }
        finally {
            sqlConnection.Close();
            sqlConnection.Dispose();
            if (sqlCommand != null) {
                sqlCommand.Dispose();
            }
        }
    }
    /// <summary>
    /// Leaves edit mode without saving and redraws the grid from the database.
    /// </summary>
    protected void GridView1_Cancel(object sender, System.Web.UI.WebControls.GridViewCancelEditEventArgs e) {
        this.GridView1.EditIndex = -1;
        this.ShowQual();
    }
    /// <summary>
    /// Deletes the qualification whose number is shown in the row's first cell for this candidate.
    /// On success it redraws, and errors go to lblQualMsg.
    /// </summary>
    protected void GridView1_Delete(object sender, System.Web.UI.WebControls.GridViewDeleteEventArgs e) {
        // The number is read from the rendered cell text rather than DataKeys, so it depends on
        // the first column showing QualNum as plain text.
        string qualNum = this.GridView1.Rows[e.RowIndex].Cells[0].Text;
        string cmdText = "delete from JobQualification where ID=@ID and QualNum=@QualNum";
        string id = this.Session["uid"].ToString();
        string s = NORROZA.GlobalConnection.common();
        System.Data.SqlClient.SqlConnection sqlConnection = new System.Data.SqlClient.SqlConnection(s);
        System.Data.SqlClient.SqlCommand sqlCommand = null;
        try {
            sqlConnection.Open();
            sqlCommand = new System.Data.SqlClient.SqlCommand(cmdText, sqlConnection);
            sqlCommand.Parameters.AddWithValue("@ID", id);
            sqlCommand.Parameters.AddWithValue("@QualNum", qualNum);
            int num = sqlCommand.ExecuteNonQuery();
            if (num == 1) {
                this.lblQualMsg.Text = "Qulification Details Deleted Successfully";
                this.GridView1.EditIndex = -1;
                this.ShowQual();
            }
            else {
                this.lblQualMsg.Text = "Error While Deleting Qulification";
            }
        }
        catch (System.Exception ex) {
            this.lblQualMsg.Text = ex.Message.ToString();
        }
        finally {
            sqlConnection.Close();
            sqlConnection.Dispose();
            if (sqlCommand != null) {
                sqlCommand.Dispose();
            }
        }
    }
    /// <summary>
    /// Adds a qualification row for the candidate. It first reads every existing QualNum for the
    /// key and refuses the insert when one equals the number typed in QualNum. Otherwise it inserts
    /// the row from the text boxes and redraws the grid.
    /// </summary>
    protected void inkSubmit_Click(object sender, System.EventArgs e) {
        string s = NORROZA.GlobalConnection.common();
        System.Data.SqlClient.SqlConnection sqlConnection = new System.Data.SqlClient.SqlConnection(s);
        string insertText = "insert into JobQualification (ID,Institute,Board_University,Exam,YoPass,TotalMarks,OutOf,QualNum) Values(@ID,@Institute,@Board_University,@Exam,@YoPass,@TotalMarks,@OutOf,@QualNum)";
        string cmdText = "select QualNum from JobQualification where ID=@ID";
        string id = this.Session["uid"].ToString();
        System.Data.SqlClient.SqlCommand sqlCommand = null;
        int found = 0;
        try {
            sqlConnection.Open();
            sqlCommand = new System.Data.SqlClient.SqlCommand(cmdText, sqlConnection);
            sqlCommand.Parameters.AddWithValue("@ID", id);
            System.Data.SqlClient.SqlDataAdapter sqlDataAdapter = new System.Data.SqlClient.SqlDataAdapter();
            System.Data.DataSet dataSet = new System.Data.DataSet();
            sqlDataAdapter.SelectCommand = sqlCommand;
            sqlDataAdapter.Fill(dataSet);
            // The match is a plain string comparison of each stored number's ToString with the
            // typed text. "2" matches a stored 2, but "02" does not, so that insert goes ahead.
            for (int i = 0; i < dataSet.Tables[0].Rows.Count; i++) {
                if (dataSet.Tables[0].Rows[i][0].ToString() == this.QualNum.Text) {
                    this.lblQualMsg.Text = "This Qualification No.Already Exists For This ID";
                    found = 1;
                    break;
                }
            }
            if (found == 1) {
                this.lblQualMsg.Text = "This Qualification No.Already Exists For This ID";
            }
            else {
                // The command variable is replaced here, so the finally block disposes only the
                // insert command.
                sqlCommand = new System.Data.SqlClient.SqlCommand(insertText, sqlConnection);
                sqlCommand.Parameters.AddWithValue("@ID", id);
                sqlCommand.Parameters.AddWithValue("@Institute", this.txtIns.Text);
                sqlCommand.Parameters.AddWithValue("@Board_University", this.txtBoard.Text);
                sqlCommand.Parameters.AddWithValue("@Exam", this.txtDegree.Text);
                sqlCommand.Parameters.AddWithValue("@YoPass", this.txtYPass.Text);
                sqlCommand.Parameters.AddWithValue("@TotalMarks", this.txtMarks.Text);
                sqlCommand.Parameters.AddWithValue("@OutOf", this.txtOutOf.Text);
                sqlCommand.Parameters.AddWithValue("@QualNum", this.QualNum.Text);
                int num = sqlCommand.ExecuteNonQuery();
                if (num == 1) {
                    this.lblQualMsg.Text = "Qualification Details Inserted Successfully";
                    this.ShowQual();
                }
                else {
                    this.lblQualMsg.Text = "Error While Insering Qualification";
                }
            }
        }
        catch (System.Exception ex) {
            this.lblMsg.Visible = true;
            this.lblMsg.Text = ex.Message.ToString();
        }
        finally {
            sqlConnection.Close();
            sqlConnection.Dispose();
            if (sqlCommand != null) {
                sqlCommand.Dispose();
            }
        }
    }
    /// <summary>
    /// Shows the free-text qualification box only while "Other" is selected. Update reads txtHQ in
    /// that case.
    /// </summary>
    protected void drQualification_SelectedIndexChanged(object sender, System.EventArgs e) {
        if (this.drQualification.SelectedItem.Text == "Other") {
            this.txtHQ.Visible = true;
        }
        else {
            this.txtHQ.Visible = false;
        }
    }
    /// <summary>
    /// Deletes the experience row numbered in the first cell's text for this candidate. On success
    /// it redraws GridView2, and errors go to lblExpMsg.
    /// </summary>
    protected void GridView2_Delete(object sender, System.Web.UI.WebControls.GridViewDeleteEventArgs e) {
        string expNum = this.GridView2.Rows[e.RowIndex].Cells[0].Text;
        string cmdText = "delete from JobExperience where ID=@ID and ExpNum=@ExpNum";
        string id = this.Session["uid"].ToString();
        string s = NORROZA.GlobalConnection.common();
        System.Data.SqlClient.SqlConnection sqlConnection = new System.Data.SqlClient.SqlConnection(s);
        System.Data.SqlClient.SqlCommand sqlCommand = null;
        try {
            sqlConnection.Open();
            sqlCommand = new System.Data.SqlClient.SqlCommand(cmdText, sqlConnection);
            sqlCommand.Parameters.AddWithValue("@ID", id);
            sqlCommand.Parameters.AddWithValue("@ExpNum", expNum);
            int num = sqlCommand.ExecuteNonQuery();
            if (num == 1) {
                this.lblExpMsg.Text = "Experience Details Deleted Successfully";
                this.GridView2.EditIndex = -1;
                this.ShowExp();
            }
            else {
                this.lblExpMsg.Text = "Error While Deleting Experience";
            }
        }
        catch (System.Exception ex) {
            this.lblExpMsg.Text = ex.Message.ToString();
        }
        finally {
            sqlConnection.Close();
            sqlConnection.Dispose();
            if (sqlCommand != null) {
                sqlCommand.Dispose();
            }
        }
    }
    /// <summary>
    /// Saves an edited experience row. It takes the original ExpNum from DataKeys and the company,
    /// salary, duration, field and new number from the edit cells' text boxes, in that column
    /// order. It can renumber the row, and it leaves edit mode only when exactly one row changes.
    /// </summary>
    protected void GridView2_Update(object sender, System.Web.UI.WebControls.GridViewUpdateEventArgs e) {
        string s = NORROZA.GlobalConnection.common();
        System.Data.SqlClient.SqlConnection sqlConnection = new System.Data.SqlClient.SqlConnection(s);
        System.Data.SqlClient.SqlCommand sqlCommand = null;
        string expNum = this.GridView2.DataKeys[e.RowIndex].Value.ToString();
        System.Web.UI.WebControls.TextBox newExpNumBox = (System.Web.UI.WebControls.TextBox)this.GridView2.Rows[e.RowIndex].Cells[0].Controls[0];
        System.Web.UI.WebControls.TextBox companyBox = (System.Web.UI.WebControls.TextBox)this.GridView2.Rows[e.RowIndex].Cells[1].Controls[0];
        System.Web.UI.WebControls.TextBox salaryBox = (System.Web.UI.WebControls.TextBox)this.GridView2.Rows[e.RowIndex].Cells[2].Controls[0];
        System.Web.UI.WebControls.TextBox durationBox = (System.Web.UI.WebControls.TextBox)this.GridView2.Rows[e.RowIndex].Cells[3].Controls[0];
        System.Web.UI.WebControls.TextBox fieldOfWorkBox = (System.Web.UI.WebControls.TextBox)this.GridView2.Rows[e.RowIndex].Cells[4].Controls[0];
        string cmdText = "update JobExperience set CompanyDetails=@CompanyDetails,Salary=@Salary,Duration=@Duration,FieldOfWork=@FieldOfWork,ExpNum=@NewExpNum where ID=@ID and ExpNum=@ExpNum";
        string id = this.Session["uid"].ToString();
        try {
            sqlConnection.Open();
            sqlCommand = new System.Data.SqlClient.SqlCommand(cmdText, sqlConnection);
            sqlCommand.Parameters.AddWithValue("@CompanyDetails", companyBox.Text);
            sqlCommand.Parameters.AddWithValue("@Salary", salaryBox.Text);
            sqlCommand.Parameters.AddWithValue("@Duration", durationBox.Text);
            sqlCommand.Parameters.AddWithValue("@FieldOfWork", fieldOfWorkBox.Text);
            sqlCommand.Parameters.AddWithValue("@NewExpNum", newExpNumBox.Text);
            sqlCommand.Parameters.AddWithValue("@ID", id);
            sqlCommand.Parameters.AddWithValue("@ExpNum", expNum);
            int num = sqlCommand.ExecuteNonQuery();
            if (num == 1) {
                this.lblExpMsg.Text = "Experience Details Updated Successfully";
                this.GridView2.EditIndex = -1;
                this.ShowExp();
            }
            else {
                this.lblExpMsg.Text = "Error While Updating Experience";
            }
        }
        catch (System.Exception ex) {
            this.lblExpMsg.Text = ex.Message.ToString();
        }
        finally {
            sqlConnection.Close();
            sqlConnection.Dispose();
            if (sqlCommand != null) {
                sqlCommand.Dispose();
            }
        }
    }
    /// <summary>
    /// Puts the chosen experience row into edit mode, stores the index under the same "EditIndex"
    /// view state key as GridView1_Edit, and redraws.
    /// </summary>
    protected void GridView2_Edit(object sender, System.Web.UI.WebControls.GridViewEditEventArgs e) {
        this.GridView2.EditIndex = e.NewEditIndex;
        this.ViewState["EditIndex"] = this.GridView2.EditIndex;
        this.ShowExp();
    }
    /// <summary>
    /// Leaves experience edit mode without saving and redraws from the database.
    /// </summary>
    protected void GridView2_Canael(object sender, System.Web.UI.WebControls.GridViewCancelEditEventArgs e) {
        this.GridView2.EditIndex = -1;
        this.ShowExp();
    }
    /// <summary>
    /// Shows the experience entry table.
    /// </summary>
    protected void GridView2_Insert(object sender, System.Web.UI.WebControls.GridViewCancelEditEventArgs e) {
        this.lblExpInsert.Visible = true;
    }
    protected void inkSubmitExp_Click(object sender, System.EventArgs e) {
    }
    /// <summary>
    /// Empties the language text and resets the language list to its first item, the same work as
    /// LinkButton1_Click.
    /// </summary>
    protected void lnkClear_Click(object sender, System.EventArgs e) {
        this.TextBox1.Text = "";
        this.drLang.SelectedIndex = 0;
    }
    /// <summary>
    /// Adds an experience row. It rejects an ExpNum that, as text, equals one already stored for
    /// this candidate; otherwise it inserts the text box values and redraws GridView2. Results and
    /// errors go to lblExpMsg.
    /// </summary>
    protected void lnkSubmitExp_Click(object sender, System.EventArgs e) {
        string s = NORROZA.GlobalConnection.common();
        System.Data.SqlClient.SqlConnection sqlConnection = new System.Data.SqlClient.SqlConnection(s);
        string insertText = "insert into JobExperience (ID,CompanyDetails,Salary,Duration,FieldOfWork,ExpNum) Values(@ID,@CompanyDetails,@Salary,@Duration,@FieldOfWork,@ExpNum)";
        string cmdText = "select ExpNum from JobExperience where ID=@ID";
        string id = this.Session["uid"].ToString();
        System.Data.SqlClient.SqlCommand sqlCommand = null;
        int found = 0;
        try {
            sqlConnection.Open();
            sqlCommand = new System.Data.SqlClient.SqlCommand(cmdText, sqlConnection);
            sqlCommand.Parameters.AddWithValue("@ID", id);
            System.Data.SqlClient.SqlDataAdapter sqlDataAdapter = new System.Data.SqlClient.SqlDataAdapter();
            System.Data.DataSet dataSet = new System.Data.DataSet();
            sqlDataAdapter.SelectCommand = sqlCommand;
            sqlDataAdapter.Fill(dataSet);
            // The comparison is exact text, so "1" and "01" count as different numbers.
            for (int i = 0; i < dataSet.Tables[0].Rows.Count; i++) {
                if (dataSet.Tables[0].Rows[i][0].ToString() == this.ExpNum.Text) {
                    this.lblExpMsg.Text = "This Experience No. Already Exists For This ID";
                    found = 1;
                    break;
                }
            }
            if (found == 1) {
                this.lblExpMsg.Text = "This Experience No. Already Exists For This ID";
            }
            else {
                sqlCommand = new System.Data.SqlClient.SqlCommand(insertText, sqlConnection);
                sqlCommand.Parameters.AddWithValue("@ID", id);
                sqlCommand.Parameters.AddWithValue("@CompanyDetails", this.ExpComapny.Text);
                sqlCommand.Parameters.AddWithValue("@Salary", this.ExpSal.Text);
                sqlCommand.Parameters.AddWithValue("@Duration", this.ExpDuration.Text);
                sqlCommand.Parameters.AddWithValue("@FieldOfWork", this.ExpFieldOfWork.Text);
                sqlCommand.Parameters.AddWithValue("@ExpNum", this.ExpNum.Text);
                int num = sqlCommand.ExecuteNonQuery();
                if (num == 1) {
                    this.lblExpMsg.Text = "Experience Details Inserted Successfully";
                    this.ShowExp();
                }
                else {
                    this.lblExpMsg.Text = "Error While Insering Experience";
                }
            }
        }
        catch (System.Exception ex) {
            this.lblExpMsg.Text = ex.Message.ToString();
        }
        finally {
            sqlConnection.Close();
            sqlConnection.Dispose();
            if (sqlCommand != null) {
                sqlCommand.Dispose();
            }
        }
    }
    /// <summary>
    /// Writes the server's local time as text into JobLogin.LastUpdateTime for the candidate,
    /// inside a transaction that commits only when exactly one row changes. Failures roll back and
    /// show in lblMsg.
    /// </summary>
    private void SetUpdateTime() {
        string cmdText = "update JobLogin set LastUpdateTime=@LastUpdateTime where ID=@ID";
        string id = "";
        string s = NORROZA.GlobalConnection.common();
        this.timeZones = this.GetDateTime.ShowPossibleTimeZones();
        // Local time is UTC plus the offset of the local zone at that instant, so a
        // daylight-saving shift is applied. For example, with a +05:30 offset, 10:00 UTC becomes
        // 15:30.
        int index = this.timeZones.IndexOf(System.TimeZoneInfo.Local);
        System.TimeSpan utcOffset = this.timeZones[index].GetUtcOffset(this.UTC);
        System.DateTime dateTime = this.UTC.Add(utcOffset);
        // The same session-then-query-string lookup as Display. Here it sits outside the try, so
        // its errors are not caught by this method.
        if (this.Session["uid"] != null) {
            id = this.Session["uid"].ToString();
        }
        else {
            id = this.Request.QueryString["uid"].ToString();
        }
        System.Data.SqlClient.SqlConnection sqlConnection = new System.Data.SqlClient.SqlConnection(s);
        System.Data.SqlClient.SqlCommand sqlCommand = null;
        System.Data.SqlClient.SqlTransaction sqlTransaction = null;
        try {
            sqlConnection.Open();
            // The command must be given the transaction explicitly. Once a transaction is open on
            // a connection, SqlClient refuses to run a command on that connection without it.
            sqlTransaction = sqlConnection.BeginTransaction();
            sqlCommand = new System.Data.SqlClient.SqlCommand(cmdText, sqlConnection);
            sqlCommand.Transaction = sqlTransaction;
            sqlCommand.Parameters.AddWithValue("@LastUpdateTime", System.Convert.ToString(dateTime));
            sqlCommand.Parameters.AddWithValue("@ID", id);
            int num = sqlCommand.ExecuteNonQuery();
            // Zero rows means no login row for the key, and more than one would touch other rows,
            // so both cases are rolled back.
            if (num == 1) {
                sqlTransaction.Commit();
            }
            else {
                sqlTransaction.Rollback();
            }
        }
        catch (System.Exception ex) {
            this.lblMsg.Visible = true;
            this.lblMsg.Text = ex.Message;
            if (sqlTransaction != null) {
                sqlTransaction.Rollback();
            }
        }
        finally {
            sqlConnection.Close();
            sqlConnection.Dispose();
            if (sqlCommand != null) {
                sqlCommand.Dispose();
            }
            if (sqlTransaction != null) {
                sqlTransaction.Dispose();
            }
        }
    }
    /// <summary>
    /// Despite the handler's name, it rebuilds the current-location state list from
    /// drCurrentCountry.
    /// </summary>
    protected void drCountryCTZEN1_SelectedIndexChanged(object sender, System.EventArgs e) {
        this.CurrentState();
    }
    /// <summary>
    /// Rebuilds the current-location district list from the selected current country and state.
    /// </summary>
    protected void drState1_SelectedIndexChanged(object sender, System.EventArgs e) {
        this.CurrentDistrict();
    }
}
}
