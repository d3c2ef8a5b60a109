/*
 * Tests the JobMaster candidate update page for asha, whose JobMaster ID is 1. Each test reaches
 * the page through Open, because the page depends on the session set at sign-in, and without it
 * the page redirects. Shown reads the text of the selected option, and Column collects one cell
 * from every row of a grid. Several tests reset JobMaster or JobLogin columns through Browser.Db
 * before opening the page, so they start from known values. Rows with ID 1 already exist, so the
 * grid tests use number 7 and find its row by searching the first column.
 */
using System.IO;
using System.Linq;
using System.Text;
using Xunit;

/// <summary>JobMaster/candidateupdate.aspx, signed in through HomeJobSeeker.aspx as asha (JobMaster ID 1).</summary>
public class JobMasterTests
{
    /// <summary>
    /// Signs in on the main site first, then loads the JobMaster page directly.
    /// </summary>
    static Browser Open()
    {
        var b = new Browser();
        b.SignIn("asha.verma@example.com");
        b.Get("JobMaster/candidateupdate.aspx");
        return b;
    }

    /// <summary>
    /// Returns null when no option carries the selected attribute.
    /// </summary>
    static string Shown(Browser b, string list) => b.Page.QuerySelector($"select[name='{list}'] option[selected]")?.TextContent;

    static string[] Column(Browser b, string grid, int cell) => b.Grid(grid).Select(r => r[cell]).ToArray();

    [Fact]
    public void LoadShowsTheCandidate()
    {
        // Clears LastUpdateTime so the check below can show that loading the page writes it, and
        // sets HQual so the qualification list has a known choice.
        Browser.Db("update JobLogin set LastUpdateTime = '' where ID = 1; update JobMaster set HQual = 'Graduate' where ID = 1");
        var b = Open();
        Assert.NotEqual("", Browser.Db("select LastUpdateTime from JobLogin where ID = 1")[0][0]);
        Assert.Equal(new[] { "Asha", "Verma", "1990", "08", "15" }, new[] { "txtFName", "txtLName", "txtBYear", "drBMonth", "drBDay" }.Select(b.Value));
        // These lists are checked by the text of the shown option, not by the posted value.
        Assert.Equal(new[] { "Female", "India", "Kerala", "Ernakulam", "Resident" }, new[] { "drGender", "drCountryCTZEN", "drState", "drDistrict", "drResidentList" }.Select(l => Shown(b, l)));
        Assert.Equal(new[] { "India", "Karnataka", "Bangalore Urban" }, new[] { "drCurrentCountry", "drCurrentState", "drCurrentDistrict" }.Select(l => Shown(b, l)));
        Assert.Equal(new[] { "IT", "Software", "Mobile", "Graduate", "3" }, new[] { "drProfessional", "drProfessionCat", "drProfessionSubCat", "drQualification", "drExperience" }.Select(l => Shown(b, l)));
        Assert.Equal("I Don't Have", b.Value("rbPassport"));
        Assert.Contains("Higher Secondary", Column(b, "GridView1", 3));
        Assert.Contains("Lakeside Mobile Software, Bangalore", Column(b, "GridView2", 1));
    }

    [Fact]
    public void UpdateStoresTheProfile()
    {
        var b = Open();
        b.Set("txtMName", "Kumari");
        b.Set("txtPhone", "0484299999");
        b.Click("btnRegister");
        Assert.Equal("You Have Successfully Changed Your Profile", b.Text("lblMsg"));
        // Dob is stored as day/month/year joined by slashes, built from the year box and the month
        // and day lists.
        Assert.Equal(new[] { "Kumari", "0484299999", "15/08/1990", "Female", "12 MG Road, Kochi", "Bangalore Urban" },
            Browser.Db("select MName, PhoneNo, Dob, Gender, PresentAddr, CurrentDistrict from JobMaster where ID = 1")[0]);
        // Choosing "Other" brings up txtHQ, and the text typed there is saved into HQual in place
        // of a list item.
        b.Set("drQualification", "Other");
        b.PostBack("drQualification");
        b.Set("txtHQ", "Diploma in Mobile Computing");
        b.Click("btnRegister");
        Assert.Equal("Diploma in Mobile Computing", Browser.Db("select HQual from JobMaster where ID = 1")[0][0]);
    }

    [Fact]
    public void PageWithoutASessionGoesToSignIn()
    {
        // With or without a uid in the query, a browser without a session is redirected, and no
        // candidate data reaches the page source.
        foreach (var path in new[] { "JobMaster/candidateupdate.aspx?uid=1", "JobMaster/candidateupdate.aspx" })
        {
            var b = new Browser();
            b.Get(path);
            Assert.Equal("/HomeJobSeeker.aspx", b.Url.AbsolutePath);
            Assert.DoesNotContain("Asha", b.Page.Source.Text);
        }
    }

    [Fact]
    public void ResetEmptiesTheForm()
    {
        var b = Open();
        b.Set("drGender", "Male");
        b.Click("btnReset");
        // Reset empties the text boxes and puts the month and day lists back on their
        // placeholders.
        Assert.Equal(new[] { "", "", "", "00", "Day" }, new[] { "txtFName", "txtMobile", "txtEmail", "drBMonth", "drBDay" }.Select(b.Value));
        Assert.Equal("Select", Shown(b, "drGender"));
        // The gender list goes back to "Select", with exactly these three options.
        Assert.Equal(new[] { "Select", "Male", "Female" }, b.Page.QuerySelectorAll("select[name='drGender'] option").Select(o => o.TextContent));
    }

    static void AddQualification(Browser b, string num, string exam)
    {
        foreach (var (box, text) in new[] { ("QualNum", num), ("txtDegree", exam), ("txtIns", "CUSAT"), ("txtYPass", "2013"), ("txtBoard", "CUSAT"), ("txtMarks", "700"), ("txtOutOf", "1000") })
            b.Set(box, text);
        b.PostBack("inkSubmit");
    }

    [Fact]
    public void QualificationsAreAddedEditedAndDeleted()
    {
        var b = Open();
        AddQualification(b, "7", "M.Sc.");
        Assert.Equal("Qualification Details Inserted Successfully", b.Text("lblQualMsg"));
        // Rows are found by the typed number, because these numbers are stored as entered and the
        // existing rows fix the position.
        int row = Column(b, "GridView1", 0).ToList().IndexOf("7");
        b.GridCommand("GridView1", row, "Edit");
        b.GridCommand("GridView1", row, "Cancel");
        // After Cancel, no edit inputs remain in the grid.
        Assert.Empty(b.GridInputs("GridView1"));
        b.GridCommand("GridView1", row, "Edit");
        // In this grid's edit row, the second input is the institute.
        b.Set(b.GridInputs("GridView1")[1], "Cochin University");
        b.GridCommand("GridView1", row, "Update");
        Assert.Equal("Qulification Details Updated Successfully", b.Text("lblQualMsg"));
        Assert.Equal("Cochin University", Browser.Db("select Institute from JobQualification where ID = 1 and QualNum = 7")[0][0]);
        b.GridCommand("GridView1", row, "Delete");
        Assert.Equal("Qulification Details Deleted Successfully", b.Text("lblQualMsg"));
        Assert.Empty(Browser.Db("select * from JobQualification where ID = 1 and QualNum = 7"));
    }

    static void AddExperience(Browser b, string num)
    {
        foreach (var (box, text) in new[] { ("ExpNum", num), ("ExpComapny", "Mysore Softlabs"), ("ExpSal", "30000"), ("ExpDuration", "1 year"), ("ExpFieldOfWork", "Android") })
            b.Set(box, text);
        b.PostBack("lnkSubmitExp");
    }

    [Fact]
    public void ExperiencesAreAddedEditedAndDeleted()
    {
        var b = Open();
        AddExperience(b, "7");
        Assert.Equal("Experience Details Inserted Successfully", b.Text("lblExpMsg"));
        int row = Column(b, "GridView2", 0).ToList().IndexOf("7");
        b.GridCommand("GridView2", row, "Edit");
        b.GridCommand("GridView2", row, "Cancel");
        Assert.Empty(b.GridInputs("GridView2"));
        b.GridCommand("GridView2", row, "Edit");
        // In this grid's edit row, the third input is the salary.
        b.Set(b.GridInputs("GridView2")[2], "35000");
        b.GridCommand("GridView2", row, "Update");
        Assert.Equal("Experience Details Updated Successfully", b.Text("lblExpMsg"));
        Assert.Equal("35000", Browser.Db("select Salary from JobExperience where ID = 1 and ExpNum = 7")[0][0]);
        b.GridCommand("GridView2", row, "Delete");
        Assert.Equal("Experience Details Deleted Successfully", b.Text("lblExpMsg"));
        Assert.Empty(Browser.Db("select * from JobExperience where ID = 1 and ExpNum = 7"));
    }

    [Fact]
    public void UploadStoresTheCv()
    {
        // The upload is refused while a CV is already stored, so the column is reset first.
        Browser.Db("update JobMaster set candidatecv = 'No CV Uploaded' where ID = 1");
        var b = Open();
        b.Attach("FileUpload1", "asha.txt", Encoding.ASCII.GetBytes("Asha Verma, J2ME developer"));
        b.Click("ImageButton1");
        Assert.Equal("Your CV Uploaded Successfully", b.Text("lblMsg"));
        // The stored path is "CV\" followed by the candidate ID and the uploaded file name.
        Assert.Equal(@"CV\1asha.txt", Browser.Db("select candidatecv from JobMaster where ID = 1")[0][0]);
        // The site folder is found from the DB environment variable: the parent of its directory,
        // then "src".
        string site = Path.Combine(Path.GetDirectoryName(System.Environment.GetEnvironmentVariable("DB")), "..", "src");
        Assert.Equal("Asha Verma, J2ME developer", File.ReadAllText(Path.Combine(site, "JobMaster", "CV", "1asha.txt")));
    }

    [Fact]
    public void CascadesFillTheLists()
    {
        var b = Open();
        // Each tuple gives the list to change, the choice, the list that should refill, and its
        // expected options joined by spaces; location lists start with "0", and profession lists
        // start with "Select".
        foreach (var (list, choice, next, options) in new[] { ("drCurrentCountry", "Nepal", "drCurrentState", "0 Bagmati"), ("drCurrentState", "Bagmati", "drCurrentDistrict", "0 Kathmandu"),
            ("drCountryCTZEN", "Nepal", "drState", "0 Bagmati"), ("drState", "Bagmati", "drDistrict", "0 Kathmandu"),
            ("drProfessional", "Medical", "drProfessionCat", "Select Nursing Pharmacy Other"), ("drProfessionCat", "Pharmacy", "drProfessionSubCat", "Select Retail Other") })
        {
            b.Set(list, choice);
            b.PostBack(list);
            Assert.Equal(options, string.Join(" ", b.Options(next)));
        }
    }

    [Fact]
    public void BirthMonthGivesTheDays()
    {
        var b = Open();
        b.Set("drBMonth", "02");
        b.PostBack("drBMonth");
        // The year is still asha's stored 1990, which is not a leap year, so February ends on 28.
        Assert.Equal("28", b.Options("drBDay").Last());
        b.Set("txtBYear", "2000");
        b.Set("drBMonth", "04");
        b.PostBack("drBMonth");
        // April ends on 30 even in the leap year 2000.
        Assert.Equal("30", b.Options("drBDay").Last());
    }

    [Fact]
    public void ChoicesShowAndHideTheirFields()
    {
        var b = Open();
        b.Set("drExp", "Fresher");
        b.PostBack("drExp");
        // "Fresher" forces the experience list to "Fresher" and disables it, and "Experienced"
        // enables it again.
        Assert.Equal("Fresher", Shown(b, "drExperience"));
        Assert.NotNull(b.Page.QuerySelector("#drExperience.aspNetDisabled")); // how Mono renders Enabled = false
        b.Set("drExp", "Experienced");
        b.PostBack("drExp");
        Assert.Null(b.Page.QuerySelector("#drExperience.aspNetDisabled"));
        b.Set("drQualification", "Other");
        b.PostBack("drQualification");
        Assert.NotNull(b.Value("txtHQ"));
        b.Set("rbPassport", "I Have");
        b.PostBack("rbPassport");
        Assert.NotNull(b.Value("txtPassNo"));
        b.Set("cbSame", "on");
        b.PostBack("cbSame");
        Assert.Equal(new[] { "12 MG Road, Kochi", "682001" }, new[] { b.Value("txtPeAddress"), b.Value("txtPePin") });
        b.Set("drLang", new[] { "Symbian", "Android" });
        b.PostBack("drLang");
        // The summary keeps asha's stored J2ME first and then appends each selection, with every
        // name followed by a comma.
        Assert.Equal("J2ME,Symbian,Android,", b.Text("TextBox1"));
        b.PostBack("lnkClear");
        // On this page, clearing leaves an empty string in the summary box rather than removing
        // it.
        Assert.Equal("", b.Text("TextBox1"));
    }

    [Fact]
    public void BackGoesToTheAccountPage()
    {
        var b = Open();
        b.Click("ImageButton2");
        // The back button leads to the account page, which shows the candidate's name.
        Assert.Equal("/JobMaster/SeekerAccount.aspx", b.Url.AbsolutePath);
        Assert.Contains("Asha", b.Text("dvAccount"));
    }

    [Fact]
    public void NumbersInUseAreRefused()
    {
        var b = Open();
        AddQualification(b, "1", "B.Sc.");
        // A number already used for this ID is refused for qualifications and experiences alike,
        // each with its own message.
        Assert.Equal("This Qualification No.Already Exists For This ID", b.Text("lblQualMsg"));
        AddExperience(b, "1");
        Assert.Equal("This Experience No. Already Exists For This ID", b.Text("lblExpMsg"));
        // Only one row with number 1 remains after the refused insert.
        Assert.Single(Browser.Db("select * from JobQualification where ID = 1 and QualNum = 1"));
    }

    [Fact]
    public void UploadWithoutADocumentOrOverAStoredCvIsRefused()
    {
        Browser.Db("update JobMaster set candidatecv = 'No CV Uploaded' where ID = 1");
        var b = Open();
        b.Click("ImageButton1");
        // With nothing attached, the page asks the user to browse first.
        Assert.Equal("Please Click On The Browse Button Then Upload", b.Text("lblMsg"));
        b.Attach("FileUpload1", "cv.aspx", Encoding.ASCII.GetBytes("Asha Verma, J2ME developer"));
        b.Click("ImageButton1");
        // A file with the .aspx extension is refused, and candidatecv keeps its placeholder value.
        Assert.StartsWith("Please Upload Your CV As", b.Text("lblMsg"));
        Assert.Equal("No CV Uploaded", Browser.Db("select candidatecv from JobMaster where ID = 1")[0][0]);
        // The escaped C# string stores CV\1old.txt, which marks a CV as already uploaded.
        Browser.Db("update JobMaster set candidatecv = 'CV\\1old.txt' where ID = 1");
        b.Attach("FileUpload1", "new.txt", Encoding.ASCII.GetBytes("new"));
        b.Click("ImageButton1");
        Assert.StartsWith("You Have Already A CV Uploaded", b.Text("lblMsg"));
    }
}
