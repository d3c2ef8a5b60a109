/*
 * Shows a signed-in candidate's profile for editing and saves it back. On the first request,
 * Page_Load reads the candidate's JS_ReqCand row into the form, filling the cascading dropdowns
 * through drpval by way of the avail helpers, and binds the candidate's JS_Education and
 * JS_Experience rows to two grids. Grid events and two add links insert, update and delete those
 * rows, always matching on the session email plus a row number. A change to drLang rewrites the
 * LknowledgeMobType rows. btnRegister_Click copies the controls into the fields, checks them with
 * isValid, updates JS_ReqCand and JS_Skill_Details, writes 1.txt and redirects. The session keys
 * Email, LogSeek, LogInTime and TimeZone carry the login state between requests.
 */
using System;
using System.Data;
using System.Configuration;
using System.IO;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;

public partial class CandidateUpdate : System.Web.UI.Page
{
    /// <summary>
    /// Scratch values shared between the steps of a single handler. ASP.NET builds a new page
    /// object for each request, so nothing stored here survives to the next postback. In Page_Load
    /// these fields hold database values on their way into the controls. In btnRegister_Click they
    /// hold control values on their way into the update parameters.
    /// </summary>
    string str,fname,mname,lname,logTime,add1,pin,country1,state1,dist1,country2,state2,dist2,dob,fage,mobile,phone,res,sname,research,sql;
    /// <summary>
    /// Holds a raw column value so that DBNull can be tested before ToString turns it into an empty
    /// string.
    /// </summary>
    object str1;
    char gen;
    /// <summary>
    /// Set by getInfo to the data set the education grid was last bound to.
    /// </summary>
    DataSet ds1;
    /// <summary>
    /// Set to 1 by inkSubmit_Click or lnkSubmitExp_Click when a row with the number just built
    /// already exists. While it is 1, the insert is skipped. It starts at 0 on every request
    /// because the page object is new each time.
    /// </summary>
    int fl = 0;
    /// <summary>
    /// Holds the row count returned by the last count query. Both add handlers use it, for
    /// education rows and for experience rows.
    /// </summary>
    int qualNumber;

    /// <summary>
    /// Session["Email"] must be present: ToString on a missing key throws before any check runs.
    /// The form is filled only on the first request. On postbacks, view state keeps whatever the
    /// user has typed.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session["LogSeek"] == null)
        {
            ImageButton2.Visible = false;
        }
        // The form is filled only when the stored email is not the literal text "hidden".
        String chck = Session["Email"].ToString();

        if (Session["LogSeek"] == "true" && chck != "hidden")
        {
            // Filling on postbacks would overwrite the user's edits with the stored row before the
            // click handlers read them.
            if (!Page.IsPostBack)
            {

                String s;
                s = Session["Email"].ToString();
                lblEmail.Text = s;


                SqlConnection Con = new SqlConnection(System.Configuration.ConfigurationManager.ConnectionStrings["myCon"].ConnectionString);
                String query = "select * from JS_ReqCand where Email_ID=@email";
                SqlDataAdapter adap = new SqlDataAdapter(query, Con);
                adap.SelectCommand.Parameters.AddWithValue("@email", s);
                DataSet ds;
                ds = new DataSet();
                adap.Fill(ds);

                // When the email has no JS_ReqCand row, the controls keep their markup defaults
                // and neither grid is bound.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    ///general Info
                    sname = ds.Tables[0].Rows[0]["Salute"].ToString();
                    fname = ds.Tables[0].Rows[0]["FName"].ToString();
                    mname = ds.Tables[0].Rows[0]["MName"].ToString();
                    lname = ds.Tables[0].Rows[0]["LName"].ToString();

                    add1 = ds.Tables[0].Rows[0]["Address"].ToString();
                    pin = ds.Tables[0].Rows[0]["PIN"].ToString();
                    research = ds.Tables[0].Rows[0]["Research_Scholar"].ToString();
                    country1 = ds.Tables[0].Rows[0]["Current_Country"].ToString();
                    state1 = ds.Tables[0].Rows[0]["Residence_State"].ToString();
                    dist1 = ds.Tables[0].Rows[0]["Residence_District"].ToString();
                    country2 = ds.Tables[0].Rows[0]["Country"].ToString();
                    state2 = ds.Tables[0].Rows[0]["State"].ToString();
                    dist2 = ds.Tables[0].Rows[0]["District"].ToString();
                    dob = ds.Tables[0].Rows[0]["Date_Of_Birth"].ToString();
                    fage = ds.Tables[0].Rows[0]["Father_Age"].ToString();
                    // Only the first character of Gender is kept, and it is later assigned to
                    // drGender. An empty Gender value makes the index throw.
                    gen = ds.Tables[0].Rows[0]["Gender"].ToString()[0];
                    mobile = ds.Tables[0].Rows[0]["Mobile_No"].ToString();
                    phone = ds.Tables[0].Rows[0]["TelOff_No"].ToString();
                    res = ds.Tables[0].Rows[0]["Residential_Status"].ToString();


                    txtFName.Text = fname;
                    txtLName.Text = lname;
                    txtPrAddress.Text = add1;
                    txtPrPin.Text = pin;


                    // The date is read again as a raw object so that a database null becomes a C#
                    // null, which skips the split below.
                    str1 = ds.Tables[0].Rows[0]["Date_Of_Birth"];

                    if (str1 != DBNull.Value)
                    {
                        dob = str1.ToString();
                    }
                    else
                    {
                        dob = null;
                    }
                    if (dob != null)
                    {
                        // Expects year-month-day text, the form btnRegister_Click writes.
                        // "1990-05-17" puts 1990 in the year box, selects "05" as the month and
                        // "17" as the day. Both values must exist in their lists.
                        string[] dob1 = dob.Split('-');
                        txtBYear.Text = dob1[0];
                        drBMonth.SelectedValue = dob1[1];
                        drBDay.SelectedValue = dob1[2];
                    }
                    drGender.Text = gen.ToString();

                    // With Research_Scholar "N", the citizenship dropdowns take
                    // Country/State/District. Any other value makes them take the Current_*
                    // columns.
                    if (research == "N")
                    {
                        drCountryCTZEN.SelectedValue = country2;
                        drState.SelectedValue = state2;
                        drDistrict.SelectedValue = dist2;
                    }
                    else
                    {
                        drCountryCTZEN.SelectedValue = country1;
                        drState.SelectedValue = state1;
                        drDistrict.SelectedValue = dist1;
                    }


                    // The list is loaded before a value is selected, because SelectedValue can
                    // only pick an item that already exists.
                    avail10300("Country");
                    drCountryLiveIn.SelectedValue = ds.Tables[0].Rows[0]["Country"].ToString();

                    if (drCountryLiveIn.SelectedValue == "India")
                    {
                        drResidentList.Visible = true;

                        // The stored forms "Citizen by Reg" and "Work permit" map to the list items
                        // "Citizen by Registered" and "Work Permit". btnRegister_Click maps them back before saving.
                        if (res == "Citizen by Born")
                        {
                            drResidentList.SelectedValue = "Citizen by Born";
                        }
                        else if (res == "Citizen by Reg")
                        {
                            drResidentList.SelectedValue = "Citizen by Registered";
                        }
                        else if (res == "Work permit")
                        {
                            drResidentList.SelectedValue = "Work Permit";
                        }
                        else
                        {
                            drResidentList.SelectedValue = res;
                        }

                        // The current-location dropdowns can be edited only for the three
                        // visa-type statuses. For the citizen statuses they stay disabled.
                        if (drResidentList.SelectedValue == "Work Permit" || drResidentList.SelectedValue == "Student Visa" || drResidentList.SelectedValue == "Temporary Visa")
                        {
                            drCurrentCountry.Enabled = true;
                            drCurrentState.Enabled = true;
                            drCurrentDistrict.Enabled = true;
                        }
                        else
                        {
                            drCurrentCountry.Enabled = false;
                            drCurrentState.Enabled = false;
                            drCurrentDistrict.Enabled = false;
                        }
                    }
                    else
                    {
                        // Outside India the status list is reset to its first item and hidden. The
                        // next check then loads current countries from the plain Country column.
                        drResidentList.SelectedIndex = 0;
                        drResidentList.Visible = false;
                    }
                    // Picks the column that lists current countries. Index 0 gives "Country". A
                    // chosen status such as "Student Visa" gives the column of that name.
                    if (drResidentList.SelectedIndex == 0)
                    {
                        avail13100("Country");
                    }
                    else
                    {
                        avail13100(drResidentList.SelectedValue);
                    }

                    // The cascade must run in this order: select the country, load its states,
                    // select the state, load its districts, then select the district. Each list
                    // needs its parent value before it can be filled.
                    drCurrentCountry.SelectedValue = ds.Tables[0].Rows[0]["Current_Country"].ToString();
                    avail13200(drCurrentCountry.SelectedValue, "State");
                    drCurrentState.SelectedValue = ds.Tables[0].Rows[0]["Residence_State"].ToString();
                    avail13300(drCurrentCountry.SelectedValue, drCurrentState.SelectedValue, "District");
                    drCurrentDistrict.SelectedValue = ds.Tables[0].Rows[0]["Residence_District"].ToString();

                    txtEmail.Text = lblEmail.Text;


                    txtMobile.Text = ds.Tables[0].Rows[0]["Mobile_No"].ToString();
                    txtPhone.Text = ds.Tables[0].Rows[0]["TelOff_No"].ToString();
                    rbPassport.SelectedValue = ds.Tables[0].Rows[0]["passport info"].ToString();
                    // The passport number and expiry date are read raw, so that a database null
                    // leaves the text box empty.
                    str1 = ds.Tables[0].Rows[0]["Passport no"];
                    if (str1 != DBNull.Value)
                    {
                        txtPassNo.Text = str1.ToString();
                    }
                    else
                    {
                        txtPassNo.Text = null;
                    }
                    str1 = ds.Tables[0].Rows[0]["Passport Expiry Date"];
                    if (str1 != DBNull.Value)
                    {
                        txtPDate.Text = str1.ToString();
                    }
                    else
                    {
                        txtPDate.Text = null;
                    }
                    // Same cascade for the profession: the level loads the categories, and the
                    // category loads the subcategories. The experience year selects the month list
                    // loaded for that year.
                    drProfessional.SelectedValue = ds.Tables[0].Rows[0]["Professional_Level"].ToString();
                    avail1023(drProfessional.SelectedValue);
                    drProfessionCat.SelectedValue = ds.Tables[0].Rows[0]["Field_Of_Professional_Category"].ToString();
                    avail1024(drProfessionCat.SelectedValue);
                    drProfessionSubCat.SelectedValue = ds.Tables[0].Rows[0]["Field_Of_Professional_Subcategory"].ToString();
                    drExp.SelectedValue = ds.Tables[0].Rows[0]["Total_Experience_year"].ToString();
                    setExp10501(drExp.SelectedValue);
                    drExperience.SelectedValue = ds.Tables[0].Rows[0]["Total_Experience_Month"].ToString();

                    // The grids are bound only here and after each grid or add action. A postback
                    // that runs none of these shows the grid as view state kept it.
                    getInfo();
                    getExp();
                }
            }
        }
    }
    /// <summary>
    /// Both branches bind the grid, even to an empty table. The branches differ only in which of
    /// lblQualMsg and lblQual is shown.
    /// </summary>
    protected void getInfo()
    {
        SqlConnection Con = new SqlConnection(System.Configuration.ConfigurationManager.ConnectionStrings["myCon"].ConnectionString);

        string str = "select * from JS_Education where Email_ID=@email";
        SqlDataAdapter adap = new SqlDataAdapter(str, Con);
        adap.SelectCommand.Parameters.AddWithValue("@email", Session["Email"].ToString());
        ds1 = new DataSet();
        adap.Fill(ds1);
        if (ds1.Tables[0].Rows.Count > 0)
        {
            lblQualMsg.Visible = true;
            lblQual.Visible = false;
            Div1.Visible = true;
            GridView1.DataSource = ds1;
            GridView1.DataBind();
        }
        else
        {
            lblQualMsg.Visible = false;
            lblQual.Visible = true;
            Div1.Visible = true;
            GridView1.DataSource = ds1;
            GridView1.DataBind();
        }
    }
    /// <summary>
    /// Builds a new QualNum by joining the current row count in front of the text in QualNum, then
    /// inserts a JS_Education row unless that number is already taken. When the number is taken,
    /// nothing is inserted and no message is shown.
    /// </summary>
    protected void inkSubmit_Click(object sender, EventArgs e)
    {
        String str2, str3;
        SqlConnection Con = new SqlConnection(System.Configuration.ConfigurationManager.ConnectionStrings["myCon"].ConnectionString);

        str = "select count(QualNum) from JS_Education where Email_ID=@email";

        SqlCommand cmd = new SqlCommand(str, Con);
        cmd.Parameters.AddWithValue("@email", Session["Email"].ToString());

        Con.Open();
        qualNumber = Convert.ToInt32(cmd.ExecuteScalar());
        // A count of 2 and box text "5" give "25". The box then holds "25", so the next click with
        // a count of 3 gives "325".
        str2 = qualNumber.ToString() + QualNum.Text;
        QualNum.Text = str2;
        if (qualNumber >= 1)
        {
            // The connection is closed and reopened so that the reader runs on a fresh open
            // connection after the scalar query.
            Con.Close();
            Con.Open();

            str = "select * from JS_Education where Email_ID=@email";

            cmd = new SqlCommand(str, Con);
            cmd.Parameters.AddWithValue("@email", Session["Email"].ToString());
            SqlDataReader readQual;
            readQual = cmd.ExecuteReader();

            // Every stored QualNum is compared as text. A match sets fl and stops the insert that
            // follows.
            while (readQual.Read())
            {

                str3 = readQual["QualNum"].ToString();

                if (str3.Equals(str2))
                {
                    fl = 1;

                }

            }
        }
        Con.Close();

        // After a successful insert, getInfo rebinds the grid so that the new row appears.
        if (fl == 0)
        {
            ///updating into JS_Education

            cmd = new SqlCommand("insert into JS_Education(QualNum,Email_ID,Exam,Institute,Board_University,YoPass,TotalMarks,OutOf) values (@QualNum,@Email_ID,@Exams,@InstUnit,@BoardUnit,@YOfPassing,@TotalMarks,@OutOf)", Con);

            cmd.Parameters.AddWithValue("@Email_ID", Session["Email"].ToString());
            cmd.Parameters.AddWithValue("@QualNum", QualNum.Text);
            cmd.Parameters.AddWithValue("@Exams", txtDegree.Text);
            cmd.Parameters.AddWithValue("@InstUnit", txtIns.Text);
            cmd.Parameters.AddWithValue("@BoardUnit", txtBoard.Text);
            cmd.Parameters.AddWithValue("@YOfPassing", txtYPass.Text);
            cmd.Parameters.AddWithValue("@TotalMarks", txtMarks.Text);
            cmd.Parameters.AddWithValue("@OutOf", txtOutOf.Text);



            Con.Open();

            cmd.ExecuteNonQuery();
            Con.Close();
            getInfo();

        }
    }
    /// <summary>
    /// The passport number and date panel is shown only for the choice "I Have".
    /// </summary>
    protected void rbPassport_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (rbPassport.SelectedValue == "I Have")
        {
            ppassport.Visible = true;
        }
        else
        {
            ppassport.Visible = false;
        }
    }
    /// <summary>
    /// Rebuilds the day list to fit the chosen month: 31 days for months 01, 03, 05, 07, 08, 10 and
    /// 12, 30 days for 04, 06, 09 and 11, and 28 or 29 for 02. Any other month value, such as "00",
    /// leaves the list unchanged. Each day item has the unpadded number as both text and value, "1"
    /// to "31".
    /// </summary>
    protected void drBMonth_SelectedIndexChanged(object sender, EventArgs e)
    {
        string day1, day2, m;
        int d;
        if ((drBMonth.SelectedValue == "01") || (drBMonth.SelectedItem.Value == "03") || (drBMonth.SelectedValue == "05") || (drBMonth.SelectedValue == "07") || (drBMonth.SelectedValue == "08") || (drBMonth.SelectedValue == "10") || (drBMonth.SelectedValue == "12"))
        {
            // The "Day" item is put back at index 0 only when the list had items to clear. isValid
            // treats index 0 as no day chosen.
            if (drBDay.Items.Count > 0)
            {
                drBDay.Items.Clear();
                day1 = "Day";
                drBDay.Items.Insert(0, day1);

            }
            ListItem NewItem;
            for (int i = 1; i <= 31; i++)
            {
                day2 = Convert.ToString(i);
                m = Convert.ToString(i);
                NewItem = new ListItem(day2, m);
                drBDay.Items.Add(NewItem);
            }
        }
        else if ((drBMonth.SelectedValue == "04") || (drBMonth.SelectedValue == "06") || (drBMonth.SelectedValue == "09") || (drBMonth.SelectedValue == "11"))
        {
            if (drBDay.Items.Count > 0)
            {
                drBDay.Items.Clear();
                day1 = "Day";
                drBDay.Items.Insert(0, day1);

            }
            ListItem NewItem;
            for (int i = 1; i <= 30; i++)
            {
                day2 = Convert.ToString(i);
                m = Convert.ToString(i);
                NewItem = new ListItem(day2, m);
                drBDay.Items.Add(NewItem);
            }
        }
        else if (drBMonth.SelectedValue == "02")
        {
            // February reads the year box as it is right now. Changing the year after picking the
            // month does not rebuild the list.
            int.TryParse(txtBYear.Text, out d);
            // A leap year gives 29 days: 1996 and 2000 give 29, 1997 and 1900 give 28. A year that
            // failed to parse is 0, which also gives 29.
            if ((d % 4 == 0 && d % 100 != 0) || (d % 400 == 0))
            {
                if (drBDay.Items.Count > 0)
                {
                    drBDay.Items.Clear();
                    day1 = "Day";
                    drBDay.Items.Insert(0, day1);

                }
                ListItem NewItem;
                for (int i = 1; i <= 29; i++)
                {
                    day2 = Convert.ToString(i);


                    m = Convert.ToString(i);
                    NewItem = new ListItem(day2, m);
                    drBDay.Items.Add(NewItem);
                }
            }
            else
            {

                if (drBDay.Items.Count > 0)
                {
                    drBDay.Items.Clear();
                    day1 = "Day";
                    drBDay.Items.Insert(0, day1);

                }
                ListItem NewItem;
                for (int i = 1; i <= 28; i++)
                {
                    day2 = Convert.ToString(i);


                    m = Convert.ToString(i);
                    NewItem = new ListItem(day2, m);
                    drBDay.Items.Add(NewItem);
                }

            }
        }
    }
    /// <summary>
    /// Reloads the citizenship states for the chosen citizenship country.
    /// </summary>
    protected void drCountryCTZEN_SelectedIndexChanged(object sender, EventArgs e)
    {
        avail10100(drCountryCTZEN.SelectedValue);
    }
    /// <summary>
    /// Loads districts for the citizenship country and state together, because the same state name
    /// may belong to more than one country.
    /// </summary>
    protected void drState_SelectedIndexChanged(object sender, EventArgs e)
    {
        avail10200(drCountryCTZEN.SelectedValue, drState.SelectedValue);
    }
    /// <summary>
    /// Reloads the current-state list for the chosen current country, taking the states from the
    /// "State" column.
    /// </summary>
    protected void drCountryCTZEN1_SelectedIndexChanged(object sender, EventArgs e)
    {
        avail13200(drCurrentCountry.SelectedValue, "State");
    }
    /// <summary>
    /// Copies the present address and PIN into the permanent fields, reloads the state list and
    /// loads the districts for that PIN. The permanent fields are read-only while the box is
    /// checked. Unchecking unlocks the fields but keeps the copied text.
    /// </summary>
    protected void cbSame_CheckedChanged(object sender, EventArgs e)
    {
        if (cbSame.Checked)
        {
            txtPeAddress.Text = txtPrAddress.Text;
            txtPePin.Text = txtPrPin.Text;

            avail11400();
            avail11500(txtPePin.Text);

            txtPeAddress.ReadOnly = true;
            txtPePin.ReadOnly = true;
        }
        else
        {
            txtPeAddress.ReadOnly = false;
            txtPePin.ReadOnly = false;
        }
    }
    protected void drQualification_SelectedIndexChanged(object sender, EventArgs e)
    {
        // The higher-qualification text box is shown only for the graduation and post-graduation
        // choices.
        if (drQualification.SelectedItem.Value == "Graduation/Under Graduation" || drQualification.SelectedItem.Value == "Post-Graduation/Diploma")
        {
            drQualification.SelectedValue = drQualification.SelectedValue;
            txtHQ.Visible = true;
        }
        else
        {
            txtHQ.Visible = false;
        }
    }
    /// <summary>
    /// A new level reloads the categories for it and moves focus to the category list.
    /// </summary>
    protected void drProfessional_SelectedIndexChanged(object sender, EventArgs e)
    {
        avail1023(drProfessional.SelectedValue);
        drProfessionCat.Focus();
    }
    /// <summary>
    /// Keeps the chosen category in Session["ProCat"]. The subcategory list is not reloaded here.
    /// </summary>
    protected void drProfessionCat_SelectedIndexChanged(object sender, EventArgs e)
    {
        Session["ProCat"] = drProfessionCat.SelectedValue;
    }

    /// <summary>
    /// Enters edit mode only when the candidate has education rows. getInfo must rebind so that the
    /// grid renders the row being edited.
    /// </summary>
    protected void GridView1_Edit(object sender, GridViewEditEventArgs e)
    {
        String s;
        s = Session["Email"].ToString();
        SqlConnection Con = new SqlConnection(System.Configuration.ConfigurationManager.ConnectionStrings["myCon"].ConnectionString);
        String str = "select * from JS_Education where Email_ID=@email";
        SqlDataAdapter adap = new SqlDataAdapter(str, Con);
        adap.SelectCommand.Parameters.AddWithValue("@email", s);
        DataSet ds;

        ds = new DataSet();
        adap.Fill(ds);
        if (ds.Tables[0].Rows.Count > 0)
        {

            GridView1.EditIndex = e.NewEditIndex;
            getInfo();
        }
    }
    protected void GridView1_Cancel(object sender, GridViewCancelEditEventArgs e)
    {
        // An edit index of -1 leaves edit mode, and the rebind shows the plain rows again.
        GridView1.EditIndex = -1;
        getInfo();
    }
    /// <summary>
    /// Reads the edited values from the row's cells by position: Institute from cell 1, Board from
    /// 2, Exam from 3, year of passing from 4, marks from 5 and out-of from 6. Each cell's first
    /// control must be a TextBox, so reordering the grid's columns changes which field each value
    /// lands in.
    /// </summary>
    protected void GridView1_Update(object sender, GridViewUpdateEventArgs e)
    {
        SqlConnection Con = new SqlConnection(System.Configuration.ConfigurationManager.ConnectionStrings["myCon"].ConnectionString);
        string str = "update JS_Education set Exam =@exam,Institute = @institute,Board_University = @board,YoPass = @yoPass,TotalMarks = @totalMarks,OutOf = @outOf where QualNum =@qualNum and Email_ID=@email";

        SqlCommand cmd = new SqlCommand(str, Con);
        cmd.Parameters.AddWithValue("@exam", ((TextBox)GridView1.Rows[e.RowIndex].Cells[3].Controls[0]).Text);
        cmd.Parameters.AddWithValue("@institute", ((TextBox)GridView1.Rows[e.RowIndex].Cells[1].Controls[0]).Text);
        cmd.Parameters.AddWithValue("@board", ((TextBox)GridView1.Rows[e.RowIndex].Cells[2].Controls[0]).Text);
        cmd.Parameters.AddWithValue("@yoPass", ((TextBox)GridView1.Rows[e.RowIndex].Cells[4].Controls[0]).Text);
        cmd.Parameters.AddWithValue("@totalMarks", ((TextBox)GridView1.Rows[e.RowIndex].Cells[5].Controls[0]).Text);
        cmd.Parameters.AddWithValue("@outOf", ((TextBox)GridView1.Rows[e.RowIndex].Cells[6].Controls[0]).Text);
        // The row key comes from the grid's data keys. The email filter confines the update to
        // this candidate's rows even when another candidate uses the same QualNum.
        cmd.Parameters.AddWithValue("@qualNum", Convert.ToString(GridView1.DataKeys[e.RowIndex].Value));
        cmd.Parameters.AddWithValue("@email", Session["Email"].ToString());
        Con.Open();
        cmd.ExecuteNonQuery();
        Con.Close();
        GridView1.EditIndex = -1;
        getInfo();
    }
    /// <summary>
    /// Deletes by the row's key and the session email, then leaves edit mode and rebinds, so an
    /// open editor on a shifted row is dropped.
    /// </summary>
    protected void GridView1_Delete(object sender, GridViewDeleteEventArgs e)
    {
        SqlConnection Con = new SqlConnection(System.Configuration.ConfigurationManager.ConnectionStrings["myCon"].ConnectionString);
        string val = GridView1.DataKeys[e.RowIndex].Value.ToString();
        String str = "delete from JS_Education where QualNum =@qualNum and Email_ID=@email";
        SqlCommand cmd = new SqlCommand(str, Con);
        cmd.Parameters.AddWithValue("@qualNum", val);
        cmd.Parameters.AddWithValue("@email", Session["Email"].ToString());

        Con.Open();
        cmd.ExecuteNonQuery();
        Con.Close();
        GridView1.EditIndex = -1;
        getInfo();
    }

    /// <summary>
    /// Binds the candidate's experience rows to GridView2 in the same way getInfo binds education
    /// rows. lblExpMsg or lblExp is shown depending on whether rows exist.
    /// </summary>
    protected void getExp()
    {
        SqlConnection Con = new SqlConnection(System.Configuration.ConfigurationManager.ConnectionStrings["myCon"].ConnectionString);
        String str1 = "select * from JS_Experience where Email_ID=@email";
        SqlDataAdapter adap1 = new SqlDataAdapter(str1, Con);
        adap1.SelectCommand.Parameters.AddWithValue("@email", Session["Email"].ToString());
        DataSet ds2;
        ds2 = new DataSet();
        adap1.Fill(ds2);


        if (ds2.Tables[0].Rows.Count > 0)
        {

            lblExpMsg.Visible = true;
            lblExp.Visible = false;
            Div2.Visible = true;

            GridView2.DataSource = ds2;
            GridView2.DataBind();
        }
        else
        {
            lblExpMsg.Visible = false;
            lblExp.Visible = true;
            Div2.Visible = true;
            GridView2.DataSource = ds2;
            GridView2.DataBind();
        }
    }
    /// <summary>
    /// Adds an experience row with the same numbering and duplicate check as inkSubmit_Click, using
    /// ExpNum and JS_Experience. It shares the fl and qualNumber fields with that handler.
    /// </summary>
    protected void lnkSubmitExp_Click(object sender, EventArgs e)
    {
        String str1, str4, str3, str2;
        SqlConnection Con = new SqlConnection(System.Configuration.ConfigurationManager.ConnectionStrings["myCon"].ConnectionString);

        str1 = "select count(ExpNum) from JS_Experience where Email_ID=@email";

        SqlCommand cmd = new SqlCommand(str1, Con);
        cmd.Parameters.AddWithValue("@email", Session["Email"].ToString());

        Con.Open();

        qualNumber = Convert.ToInt32(cmd.ExecuteScalar());
        // The count of this email's JS_Experience rows is joined in front of the box text the same
        // way: a count of 1 and "3" give "13". The result stays in the box for the next click.
        str3 = qualNumber.ToString() + ExpNum.Text;
        ExpNum.Text = str3;

        if (qualNumber >= 1)
        {
            Con.Close();
            Con.Open();

            str2 = "select * from JS_Experience where Email_ID=@email";

            cmd = new SqlCommand(str2, Con);
            cmd.Parameters.AddWithValue("@email", Session["Email"].ToString());
            SqlDataReader readQual;
            readQual = cmd.ExecuteReader();

            // Any stored ExpNum equal to the new number sets fl, and the insert below is skipped
            // without a message.
            while (readQual.Read())
            {

                str4 = readQual["ExpNum"].ToString();

                if (str4.Equals(str3))
                {
                    fl = 1;

                }

            }
        }
        Con.Close();

        if (fl == 0)
        {
            cmd = new SqlCommand("insert into JS_Experience( Email_ID, ExpNum,CompanyDetails,Salary,Duration,FieldOfWork) values (@Email_ID,@ExpNum,@CompanyDetails,@Salary,@Duration,@FieldOfWork)", Con);

            cmd.Parameters.AddWithValue("@Email_ID", Session["Email"].ToString());
            cmd.Parameters.AddWithValue("@ExpNum", ExpNum.Text);
            cmd.Parameters.AddWithValue("@CompanyDetails", ExpComapny.Text);
            cmd.Parameters.AddWithValue("@Salary", ExpSal.Text);
            cmd.Parameters.AddWithValue("@Duration", ExpDuration.Text);
            cmd.Parameters.AddWithValue("@FieldOfWork", ExpFieldOfWork.Text);




            Con.Open();

            cmd.ExecuteNonQuery();
            Con.Close();
            getExp();
        }
    }
    /// <summary>
    /// Enters edit mode only when experience rows exist for this email, then rebinds.
    /// </summary>
    protected void GridView2_Edit(object sender, GridViewEditEventArgs e)
    {
        String s;
        s = Session["Email"].ToString();
        SqlConnection Con = new SqlConnection(System.Configuration.ConfigurationManager.ConnectionStrings["myCon"].ConnectionString);
        String str = "select * from JS_Experience where Email_ID=@email";
        SqlDataAdapter adap = new SqlDataAdapter(str, Con);
        adap.SelectCommand.Parameters.AddWithValue("@email", s);
        DataSet ds;

        ds = new DataSet();
        adap.Fill(ds);
        if (ds.Tables[0].Rows.Count > 0)
        {

            GridView2.EditIndex = e.NewEditIndex;
            getExp();
        }
    }
    /// <summary>
    /// Leaves edit mode and rebinds the experience grid.
    /// </summary>
    protected void GridView2_Canael(object sender, GridViewCancelEditEventArgs e)
    {
        GridView2.EditIndex = -1;
        getExp();
    }
    /// <summary>
    /// The edited values come from cells 1 to 4 in the order company, salary, duration and field of
    /// work. Each cell must hold a TextBox as its first control. The update is limited to this
    /// candidate by email as well as by ExpNum.
    /// </summary>
    protected void GridView2_Update(object sender, GridViewUpdateEventArgs e)
    {
        SqlConnection Con = new SqlConnection(System.Configuration.ConfigurationManager.ConnectionStrings["myCon"].ConnectionString);
        string str = "update JS_Experience set CompanyDetails =@companyDetails,Salary = @salary,Duration = @duration,FieldOfWork = @fieldOfWork where ExpNum =@expNum and Email_ID=@email";

        SqlCommand cmd = new SqlCommand(str, Con);
        cmd.Parameters.AddWithValue("@companyDetails", ((TextBox)GridView2.Rows[e.RowIndex].Cells[1].Controls[0]).Text);
        cmd.Parameters.AddWithValue("@salary", ((TextBox)GridView2.Rows[e.RowIndex].Cells[2].Controls[0]).Text);
        cmd.Parameters.AddWithValue("@duration", ((TextBox)GridView2.Rows[e.RowIndex].Cells[3].Controls[0]).Text);
        cmd.Parameters.AddWithValue("@fieldOfWork", ((TextBox)GridView2.Rows[e.RowIndex].Cells[4].Controls[0]).Text);
        cmd.Parameters.AddWithValue("@expNum", Convert.ToString(GridView2.DataKeys[e.RowIndex].Value));
        cmd.Parameters.AddWithValue("@email", Session["Email"].ToString());
        Con.Open();
        cmd.ExecuteNonQuery();
        Con.Close();
        GridView2.EditIndex = -1;
        getExp();
    }
    /// <summary>
    /// Deletes the keyed experience row for this email, leaves edit mode and rebinds.
    /// </summary>
    protected void GridView2_Delete(object sender, GridViewDeleteEventArgs e)
    {
        SqlConnection Con = new SqlConnection(System.Configuration.ConfigurationManager.ConnectionStrings["myCon"].ConnectionString);
        string val = GridView2.DataKeys[e.RowIndex].Value.ToString();
        String str = "delete from JS_Experience where ExpNum =@expNum and Email_ID=@email";
        SqlCommand cmd = new SqlCommand(str, Con);
        cmd.Parameters.AddWithValue("@expNum", val);
        cmd.Parameters.AddWithValue("@email", Session["Email"].ToString());

        Con.Open();
        cmd.ExecuteNonQuery();
        Con.Close();
        GridView2.EditIndex = -1;
        getExp();
    }

    /// <summary>
    /// Rewrites the candidate's LknowledgeMobType rows to match the checked items, then shows a
    /// short summary in TextBox1. All rows for the email are deleted first, so the per-item deletes
    /// for unchecked items find nothing left to remove.
    /// </summary>
    protected void drLang_SelectedIndexChanged(object sender, EventArgs e)
    {
        SqlConnection Con = new SqlConnection(System.Configuration.ConfigurationManager.ConnectionStrings["myCon"].ConnectionString);

        if (drLang.Items.Count > 0)
        {
            string strNull = "delete from LknowledgeMobType where email_id=@email_id";

            SqlCommand cmdNull = new SqlCommand(strNull, Con);
            cmdNull.Parameters.AddWithValue("@email_id", Session["Email"].ToString());
            Con.Open();
            cmdNull.ExecuteNonQuery();
            Con.Close();
        }

        foreach (ListItem i in drLang.Items)
        {
            if (i.Selected == true)
            {
                string strMob = "insert into LknowledgeMobType values(@acctypes,@email_id)";

                SqlCommand cmdMob = new SqlCommand(strMob, Con);
                Con.Open();
                // The SqlDbType passed as the value is replaced at once by the assignment, so the
                // parameter carries the item's value as a string.
                cmdMob.Parameters.AddWithValue("@acctypes", SqlDbType.VarChar).Value = i.Value;
                cmdMob.Parameters.AddWithValue("@email_id", SqlDbType.VarChar).Value = Session["Email"].ToString();
                cmdMob.ExecuteNonQuery();
                Con.Close();
            }
            else
            {
                string strMob = "delete from LknowledgeMobType where acctypes=@acctypes and email_id =@email_id";
                SqlCommand cmdMob = new SqlCommand(strMob, Con);
                cmdMob.Parameters.AddWithValue("@acctypes", i.Value);
                cmdMob.Parameters.AddWithValue("@email_id", Session["Email"].ToString());
                Con.Open();
                cmdMob.ExecuteNonQuery();
                Con.Close();
            }
        }
        String str3 = Session["Email"].ToString();
        SqlConnection Con1 = new SqlConnection(System.Configuration.ConfigurationManager.ConnectionStrings["myCon"].ConnectionString);
        String str11 = "select * from LknowledgeMobType where email_id=@email_id";
        SqlDataAdapter adap1 = new SqlDataAdapter(str11, Con1);
        adap1.SelectCommand.Parameters.AddWithValue("@email_id", str3);
        DataSet ds2;
        ds2 = new DataSet();
        adap1.Fill(ds2);
        if (ds2.Tables[0].Rows.Count > 0)
        {
            // The first three acctypes are joined with ", ", and every further row adds "...".
            // Rows A, B, C, D and E give "A, B, C......".
            int c = 0;
            TextBox1.Text = "";
            foreach (DataRow dr3 in ds2.Tables[0].Rows)
            {
                if (c == 0)
                {
                    TextBox1.Text = dr3["acctypes"].ToString();
                }
                else if (c == 1)
                {
                    TextBox1.Text += ", " + dr3["acctypes"].ToString();
                }
                else if (c == 2)
                {
                    TextBox1.Text += ", " + dr3["acctypes"].ToString();
                }
                else if (c > 2)
                {
                    TextBox1.Text += "...";
                }
                c++;
            }

            // Only a summary longer than 35 characters widens the box, checks the first ten items
            // and shows the label and box. This needs at least ten items in drLang. A shorter
            // summary leaves the visibility of both as it was.
            if (TextBox1.Text.Length > 35)
            {
                TextBox1.Width = 220;

                for (int i = 0; i < 10; i++)
                {
                    drLang.Items[i].Selected = true;
                }
                lblMsg.Visible = true;
                TextBox1.Visible = true;
            }
        }
        else
        {
            lblMsg.Visible = false;
            TextBox1.Visible = false;
        }
    }
    /// <summary>
    /// Deletes every LknowledgeMobType row for the email, unchecks the first ten items (the list
    /// must have at least ten) and hides the summary.
    /// </summary>
    protected void lnkClear_Click(object sender, EventArgs e)
    {
        SqlConnection Con = new SqlConnection(System.Configuration.ConfigurationManager.ConnectionStrings["myCon"].ConnectionString);
        String str11 = "delete from LknowledgeMobType where email_id=@email_id";
        SqlCommand comm = new SqlCommand(str11, Con);
        comm.Parameters.AddWithValue("@email_id", Session["Email"].ToString());
        Con.Open();
        comm.ExecuteNonQuery();
        Con.Close();
        for (int x = 0; x < 10; x++)
        {
            drLang.Items[x].Selected = false;
        }
        lblMsg.Visible = false;
        TextBox1.Visible = false;

    }

    /// <summary>
    /// Records 1.txt, which readme writes, as a DocFileUploadsNew row for this email. The row
    /// stores the file's extension, name, MIME type, the current time as text and its size, but not
    /// the bytes. The size is the count returned by a single Read call. If 1.txt does not exist in
    /// the mapped folder, the FileStream constructor throws.
    /// </summary>
    protected void ImageButton1_Click1(object sender, ImageClickEventArgs e)
    {
        // Open file stream.
        System.IO.FileStream stream;
        stream = new System.IO.FileStream(System.Web.HttpContext.Current.Server.MapPath("1.txt"), System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite);

        // Get bytes from file stream.
        byte[] data = new byte[stream.Length];

        // Read from file stream.

        decimal size = stream.Read(data, 0, Convert.ToInt32(stream.Length));

        // Create string builder for query.
        System.Text.StringBuilder builder = new System.Text.StringBuilder();

        builder.Append("Insert Into DocFileUploadsNew(");
        builder.Append("direNo,");
        builder.Append("ext,");
        builder.Append("createdate,");
        builder.Append("surename,");
        builder.Append("type,");
        builder.Append("size");
        builder.Append(") VALUES (@direNo,@ext,@createdate,@surename,@type,@size);");
        SqlConnection Con = new SqlConnection(System.Configuration.ConfigurationManager.ConnectionStrings["myCon"].ConnectionString);
        SqlCommand sqlCmd = new SqlCommand(builder.ToString(), Con);
        sqlCmd.Parameters.AddWithValue("@direNo", Session["Email"].ToString());
        sqlCmd.Parameters.AddWithValue("@ext", Path.GetExtension(stream.Name));
        sqlCmd.Parameters.AddWithValue("@createdate", DateTime.Now.ToString());
        sqlCmd.Parameters.AddWithValue("@surename", Path.GetFileName(stream.Name));
        sqlCmd.Parameters.AddWithValue("@type", MimeMapping.GetMimeMapping(stream.Name));
        sqlCmd.Parameters.AddWithValue("@size", size);

        Con.Open();
        sqlCmd.ExecuteNonQuery();

        Con.Close();
        stream.Close();
    }

    /// <summary>
    /// Saves the profile. It works out the residential values, copies the controls into the fields,
    /// validates them, updates JS_ReqCand, updates the skill rows for each checked drLang item,
    /// writes 1.txt and redirects. Without a LogSeek session value it redirects to the home page
    /// without saving.
    /// </summary>
    protected void btnRegister_Click(object sender, ImageClickEventArgs e)
    {
        // research stays "N" unless an India visa-type status below sets it to "Y". Page_Load uses
        // this flag to choose which country columns feed the citizenship dropdowns.
        research = "N";
        //---------------Residential Part----------


        if (drResidentList.Visible == true && (drResidentList.SelectedValue == "Citizen by Born" || drResidentList.SelectedValue == "Citizen by Registered"))
        {


            // "Citizen by Registered" is stored in its short form "Citizen by Reg". Citizens have
            // empty current-location values.
            if (drResidentList.SelectedValue == "Citizen by Born")
            {
                res = "Citizen by Born";

            }
            else
            {
                res = "Citizen by Reg";
            }

            country1 = "";
            state1 = "";
            dist1 = "";
        }
        else
        {
            // Reloads the country-live-in list before it is tested. drpval keeps the user's choice
            // while it still appears in the new list.
            sql = "select Country from dropdown where c_id = 103";
            drpval(sql, drCountryLiveIn);
            // Living outside India is stored as "Work permit" together with the current country,
            // state and district from the dropdowns.
            if (drCountryLiveIn.SelectedValue != "India")
            {
                res = "Work permit";
                country1 = drCurrentCountry.SelectedValue;
                state1 = drCurrentState.SelectedValue;
                dist1 = drCurrentDistrict.SelectedValue;

            }
            else
            {
                // In India, the visa-type statuses keep empty current-location values and set
                // research to "Y". "Work Permit" is stored as "Work permit".
                country1 = "";
                state1 = "";
                dist1 = "";
                if (drResidentList.SelectedValue == "Work Permit")
                {
                    res = "Work permit";
                    research = "Y";
                }
                else if (drResidentList.SelectedValue == "Student Visa")
                {
                    res = "Student Visa";

                    research = "Y";
                }
                else if (drResidentList.SelectedValue == "Temporary Visa")
                {
                    res = "Temporary Visa";

                    research = "Y";
                }
            }
        }

        //---------------Residential Part Ends----------

        country2 = drCountryCTZEN.SelectedValue.ToString();
        state2 = drState.SelectedValue;
        dist2 = drDistrict.SelectedValue;

        fname = txtFName.Text;
        mname = txtMName.Text;
        lname = txtLName.Text;

        // Session["LogInTime"] must be set. Its value goes to both Registration_Date and
        // Date_Of_Login.
        logTime = Session["LogInTime"].ToString();

        add1 = txtPrAddress.Text;
        pin = txtPrPin.Text;

        // Year "1990", month "05" and day "17" give "1990-05-17", the same form Page_Load splits
        // on '-'.
        dob = (txtBYear.Text + "-" + drBMonth.SelectedValue + "-" + drBDay.SelectedValue);
        // Only the first character of the chosen gender value is saved. The selected value must
        // not be empty.
        gen = drGender.SelectedValue[0];
        mobile = txtMobile.Text;
        phone = txtPhone.Text;
        if (lblAgree.Visible == true)
        {
            lblAgree.Visible = false;
        }

        if (Session["LogSeek"] != null)
        {

            // When validation fails, the messages isValid built are shown under a heading, and
            // nothing is saved.
            if (isValid() == true)
            {
                SqlConnection con = new SqlConnection(System.Configuration.ConfigurationManager.ConnectionStrings["myCon"].ConnectionString);

                str = "update JS_ReqCand set FName =@fname,MName = @mname,LName =@lname,Address=@add1,PIN=@pin,Date_Of_Birth=@dob,Gender=@gen,Current_Country=@country1,Residence_State=@state1,Residence_District=@dist1,Mobile_No=@mobile,TelOff_No=@telOff,Country=@country2,State=@state2,District=@dist2,Registration_Date=@logTime,Residential_Status=@res,Research_Scholar=@research,[passport info]=@pass,[Passport no]=@pno,[Passport Expiry Date]=@pdate,Professional_Level=@level,Field_Of_Professional_Category=@cat,Field_Of_Professional_Subcategory=@fCat,Date_Of_Login=@d1,Total_Experience_year=@totalY,Total_Experience_Month=@totalM,TimeZone=@timeZone where Email_ID=@email_id";

                SqlCommand cmd = new SqlCommand(str, con);

                cmd.Parameters.AddWithValue("@email_id", Session["Email"].ToString());
                cmd.Parameters.AddWithValue("@fname", fname);
                cmd.Parameters.AddWithValue("@mname", mname);
                cmd.Parameters.AddWithValue("@lname", lname);

                cmd.Parameters.AddWithValue("@add1", add1);
                cmd.Parameters.AddWithValue("@pin", pin);

                cmd.Parameters.AddWithValue("@dob", dob);
                cmd.Parameters.AddWithValue("@gen", gen.ToString());
                cmd.Parameters.AddWithValue("@country1", country1);
                cmd.Parameters.AddWithValue("@state1", state1);
                cmd.Parameters.AddWithValue("@dist1", dist1);
                cmd.Parameters.AddWithValue("@mobile", mobile);
                cmd.Parameters.AddWithValue("@telOff", phone);
                cmd.Parameters.AddWithValue("@country2", country2);
                cmd.Parameters.AddWithValue("@state2", state2);
                cmd.Parameters.AddWithValue("@dist2", dist2);
                cmd.Parameters.AddWithValue("@logTime", logTime);
                cmd.Parameters.AddWithValue("@res", res);
                cmd.Parameters.AddWithValue("@research", research);

                ////////////For passport
                if (rbPassport.SelectedIndex == 0)
                {
                    cmd.Parameters.AddWithValue("@pass", rbPassport.SelectedValue);
                    cmd.Parameters.AddWithValue("@pno", txtPassNo.Text);
                    cmd.Parameters.AddWithValue("@pdate", txtPDate.Text);
                }
                else
                {
                    cmd.Parameters.AddWithValue("@pass", rbPassport.SelectedValue);
                    cmd.Parameters.AddWithValue("@pno", "");
                    cmd.Parameters.AddWithValue("@pdate", "");
                }
                ///////For Professional
                cmd.Parameters.AddWithValue("@level", drProfessional.SelectedValue);
                // The category and subcategory are saved only for the level "Experience". Other
                // levels store empty strings.
                if (drProfessional.SelectedValue == "Experience")
                {
                    cmd.Parameters.AddWithValue("@cat", drProfessionCat.SelectedValue);
                    cmd.Parameters.AddWithValue("@fCat", drProfessionSubCat.SelectedValue);
                }
                else
                {
                    cmd.Parameters.AddWithValue("@cat", "");
                    cmd.Parameters.AddWithValue("@fCat", "");
                }
                cmd.Parameters.AddWithValue("@d1", logTime);
                cmd.Parameters.AddWithValue("@totalY", drExp.SelectedValue);
                cmd.Parameters.AddWithValue("@totalM", drExperience.SelectedValue);

                cmd.Parameters.AddWithValue("@timeZone", Session["TimeZone"]);

                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();

                string x, petype, tempSkill, str1, str2, str3;
                int cnt = 0;

                // Checked items are numbered in order, so petype becomes Mob1, Mob2 and so on. For
                // each one, the skill name is looked up by SpIdNo, the skill ID by name, and both
                // are written to that PEtype row. The tempTableCnhange row is then deleted. Single
                // quotes are doubled so that a value containing an apostrophe stays inside the SQL
                // literal.
                foreach (ListItem i in drLang.Items)
                {
                    petype = "Mob";
                    x = Session["Email"].ToString();
                    if (i.Selected == true)
                    {
                        cnt = cnt + 1;
                        string skill = i.Value;
                        petype = petype + cnt;

                        str1 = "select skill from tempTableCnhange where SpIdNo = '" + skill.Replace("'", "''") + "'";

                        // avail returns null when no row matches. The ?? "" below then writes an
                        // empty string instead.
                        tempSkill = (string)avail(str1, "Skill");
                        str3 = "Update JS_Skill_Details SET Mob_OS = @mobOS,Flag ='F' where Email_ID = @email_id and PEtype = @petype";

                        SqlCommand cmd3 = new SqlCommand(str3, con);
                        cmd3.Parameters.AddWithValue("@mobOS", tempSkill ?? "");
                        cmd3.Parameters.AddWithValue("@email_id", x);
                        cmd3.Parameters.AddWithValue("@petype", petype);


                        try
                        {
                            con.Open();
                            cmd3.ExecuteNonQuery();
                            con.Close();

                        }
                        catch (Exception excep)
                        {
                            // When the first update throws, it is retried against PEtype "JS85".
                            // petype keeps that value for the Mob_OSSp update further down.
                            petype = "JS85";
                            str3 = "Update JS_Skill_Details SET Mob_OS = @mobOS,Flag ='F' where Email_ID = @email_id and PEtype = @petype";

                            SqlCommand cmd4 = new SqlCommand(str3, con);
                            cmd4.Parameters.AddWithValue("@mobOS", tempSkill ?? "");
                            cmd4.Parameters.AddWithValue("@email_id", x);
                            cmd4.Parameters.AddWithValue("@petype", petype);

                            con.Open();
                            cmd4.ExecuteNonQuery();
                            con.Close();
                        }
                        string tempSkillID;
                        str2 = "select SpIDNo from tempTableCnhange where skill = '" + (tempSkill ?? "").Replace("'", "''") + "'";

                        tempSkillID = (string)avail(str2, "SpIdNo");
                        str3 = "Update JS_Skill_Details SET Mob_OSSp = @mobOSSp,Flag ='F' where Email_ID = @email_id and PEtype = @petype";

                        cmd = new SqlCommand(str3, con);
                        cmd.Parameters.AddWithValue("@mobOSSp", tempSkillID ?? "");
                        cmd.Parameters.AddWithValue("@email_id", x);
                        cmd.Parameters.AddWithValue("@petype", petype);
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                        str3 = "delete from tempTableCnhange where skill = @skill";

                        cmd = new SqlCommand(str3, con);
                        cmd.Parameters.AddWithValue("@skill", tempSkill ?? "");
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();

                    }

                }

                // The text file is written before the redirect, because Response.Redirect ends the
                // response and nothing after it runs.
                readme();
                Response.Redirect("FinalPageSeeker.aspx");
            }

            else
            {
                Div1.Visible = true;
                lblAgree.Visible = true;
                lblAgree.Text = "Please Fill the Form First<br>" + lblAgree.Text;

            }
        }
        else
        {
            Response.Redirect("HomeJobSeeker.aspx");
        }
    }
    /// <summary>
    /// Overwrites 1.txt in the folder mapped for this request with a fixed congratulation and
    /// contact notice. ImageButton1_Click1 reads this same file.
    /// </summary>
    protected void readme()
    {
        StreamWriter sw = new StreamWriter(Server.MapPath("1.txt"));
        sw.WriteLine("Congratulation!!");
        sw.WriteLine("");
        sw.WriteLine("Please complete your Resume registration to become more visible to the employers.");
        sw.WriteLine("If you are facing any problem feel free to write to");
        sw.WriteLine("");
        sw.WriteLine("LorriNex Tech(India) Pvt. Ltd.");
        sw.WriteLine("Contact-000 0000 000");
        sw.WriteLine("E-mail-support@onlinejob.example");
        sw.Close();
        StreamReader sr = new StreamReader(Server.MapPath("1.txt"));
        sr.Close();

    }

    /// <summary>
    /// Collects one message per empty required field into lblAgree, so the label doubles as the
    /// error list. It returns true only when no message was added. Only an empty first name moves
    /// the focus.
    /// </summary>
    private bool isValid()
    {
        lblAgree.Text = "";

        if ((txtFName.Text == null) || (txtFName.Text == ""))
        {
            txtFName.Focus();
            lblAgree.Text = lblAgree.Text + "FirstName must be filled<br>";
        }

        if ((txtLName.Text == null) || (txtLName.Text == ""))
        {
            lblAgree.Text = lblAgree.Text + "Last Name must be filled<br/>";
        }

        // Index 0 is the placeholder item drpval puts first, so a country list still at index 0
        // counts as not chosen.
        if ((drCountryLiveIn.SelectedIndex == 0))
        {
            lblAgree.Text = lblAgree.Text + "Country in which you live must be filled<br>";
        }

        if ((txtPrAddress.Text == null) || (txtPrAddress.Text == ""))
        {
            lblAgree.Text = lblAgree.Text + "Permanent Address is required<br>";
        }

        if ((txtPrPin.Text == null) || (txtPrPin.Text == ""))
        {
            lblAgree.Text = lblAgree.Text + "Permanent Address Pin must be filled<br>";
        }

        if ((drCountryCTZEN.SelectedIndex == 0))
        {
            lblAgree.Text = lblAgree.Text + "Permanent Native Country must be filled<br>";
        }
        if (txtBYear.Text == "")
        {
            lblAgree.Text = lblAgree.Text + "Birth Year Field Must be Filled<br/>";
        }


        // The month value "00" means no month chosen, and day index 0 means no day chosen. When
        // both are missing, a single combined message is added instead of two.
        if ((drBMonth.SelectedValue == "00") && (drBDay.SelectedIndex == 0))
        {
            lblAgree.Text = lblAgree.Text + "Birth Month and Birth Day Must be filled<br/>";

        }
        else if ((drBMonth.SelectedValue == "00"))
        {
            lblAgree.Text = lblAgree.Text + "Birth Month Must be filled<br/>";

        }
        else if ((drBDay.SelectedIndex == 0))
        {
            lblAgree.Text = lblAgree.Text + "Birth Day Must be filled<br/>";

        }

        if ((drGender.SelectedIndex == 0))
        {
            lblAgree.Text = lblAgree.Text + "Gender must be selected<br>";
        }


        if ((txtMobile.Text == null) || (txtMobile.Text == ""))
        {
            lblAgree.Text = lblAgree.Text + "Mobile Number must be filled<br/>";
        }


        if (lblAgree.Text == "")
        {
            return true;
        }
        else
        {
            return false;
        }
    }


    /// <summary>
    /// Loads the districts for the chosen current state and country. Single quotes are doubled
    /// inside the SQL literals.
    /// </summary>
    protected void drState1_SelectedIndexChanged(object sender, EventArgs e)
    {
        drpval("select distinct(dist_nm) from District where State_nm = '" + drCurrentState.SelectedValue.Replace("'", "''") + "' and Country_nm = '" + drCurrentCountry.SelectedValue.Replace("'", "''") + "'", drCurrentDistrict);
    }
    /// <summary>
    /// Writes a script that opens Profile.aspx in the same window. The script text goes into the
    /// response ahead of the page markup.
    /// </summary>
    protected void ImageButton2_Click(object sender, ImageClickEventArgs e)
    {
        Response.Write("<script language=\"javascript\">");
        Response.Write("window.open('Profile.aspx','_self')");
        Response.Write("</script>");
    }

    protected void drpval(string sql, DropDownList list, params object[] values)
    {
        // The list is filled from the first column after a not-chosen item. The item selected
        // before stays selected when it is still there. values go to @p0, @p1, ...
        string selected = list.SelectedValue;
        SqlConnection Con = new SqlConnection(System.Configuration.ConfigurationManager.ConnectionStrings["myCon"].ConnectionString);
        SqlDataAdapter adap = new SqlDataAdapter(sql, Con);
        for (int i = 0; i < values.Length; i++)
        {
            adap.SelectCommand.Parameters.AddWithValue("@p" + i, values[i]);
        }
        DataSet ds = new DataSet();
        adap.Fill(ds);
        list.Items.Clear();
        list.Items.Add(new ListItem("Select", ""));
        foreach (DataRow dr in ds.Tables[0].Rows)
        {
            // Null cells are skipped. Every other value becomes an item whose text and value are
            // the same.
            if (dr[0] != DBNull.Value)
            {
                list.Items.Add(dr[0].ToString());
            }
        }
        // When the old value is gone, the placeholder at index 0 stays selected, and isValid
        // treats that as nothing chosen.
        if (list.Items.FindByValue(selected) != null)
        {
            list.SelectedValue = selected;
        }
    }
    /// <summary>
    /// Runs the query and returns the named column of its first row, or null when there is no row.
    /// </summary>
    protected object avail(string sql, string column)
    {
        SqlConnection Con = new SqlConnection(System.Configuration.ConfigurationManager.ConnectionStrings["myCon"].ConnectionString);
        SqlCommand cmd = new SqlCommand(sql, Con);
        Con.Open();
        SqlDataReader read = cmd.ExecuteReader();
        object val = null;
        if (read.Read())
        {
            val = read[column];
        }
        Con.Close();
        return val;
    }
    // The digits name the c_id of the dropdown table that holds the list.
    protected void avail10100(string country)
    {
        // Loads the citizenship states of the given country into drState.
        drpval("select State from dropdown where c_id = 101 and Country = @p0", drState, country);
    }
    protected void avail10200(string country, string state)
    {
        // Loads the citizenship districts for a country and state pair into drDistrict.
        drpval("select District from dropdown where c_id = 102 and Country = @p0 and State = @p1", drDistrict, country, state);
    }
    // name is the column to list, as in "select Country from dropdown where c_id = 103".
    protected void avail10300(string name)
    {
        // name is put inside brackets in the SQL text, so it names a column rather than being
        // passed as a parameter.
        drpval("select [" + name + "] from dropdown where c_id = 103", drCountryLiveIn);
    }
    // name is "Country", or the resident status whose column lists its current countries.
    protected void avail13100(string name)
    {
        drpval("select [" + name + "] from dropdown where c_id = 131", drCurrentCountry);
    }
    protected void avail13200(string country, string name)
    {
        // Page_Load passes "State" as name, so the states come from that column, filtered by the
        // current country.
        drpval("select [" + name + "] from dropdown where c_id = 132 and Country = @p0", drCurrentState, country);
    }
    protected void avail13300(string country, string state, string name)
    {
        // Page_Load passes "District" as name, so the districts come from that column, filtered by
        // the current country and state.
        drpval("select [" + name + "] from dropdown where c_id = 133 and Country = @p0 and State = @p1", drCurrentDistrict, country, state);
    }
    protected void avail11400()
    {
        // Loads the state list without a country filter. cbSame_CheckedChanged uses it after
        // copying the address.
        drpval("select State from dropdown where c_id = 114", drState);
    }
    protected void avail11500(string pin)
    {
        // Loads the districts recorded for a PIN. An empty PIN leaves only the placeholder unless
        // rows match an empty PIN.
        drpval("select District from dropdown where c_id = 115 and PIN = @p0", drDistrict, pin);
    }
    protected void avail1023(string level)
    {
        // Loads the categories for a professional level into drProfessionCat.
        drpval("select Category from dropdown where c_id = 1023 and Level = @p0", drProfessionCat, level);
    }
    protected void avail1024(string category)
    {
        // Loads the subcategories for a category into drProfessionSubCat.
        drpval("select SubCategory from dropdown where c_id = 1024 and Category = @p0", drProfessionSubCat, category);
    }
    protected void setExp10501(string years)
    {
        // Loads the month choices recorded for a number of experience years into drExperience.
        drpval("select Months from dropdown where c_id = 105 and Years = @p0", drExperience, years);
    }
}
