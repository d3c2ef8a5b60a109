/*
 * Exercises the candidate update page end to end as a signed-in candidate: each test signs in
 * through SignedIn, sets fields, posts back or clicks, then checks the rendered controls and,
 * where data is written, the rows read back with Browser.Db. The seeded candidates differ: asha
 * has education and experience rows, rahul lives abroad, and kiran starts with no qualification or
 * experience rows and a work-permit status. Add sets several boxes and then posts one button, so
 * the grid tests can submit a row in one call. A null from Value is how these tests tell that a
 * field is not on the page.
 */
using System.Linq;
using Xunit;

/// <summary>candidateupdate.aspx, driven through HomeJobSeeker.aspx as a signed-in candidate.</summary>
public class CandidateUpdateTests
{
    /// <summary>
    /// Fails at once unless sign-in lands on candidateupdate.aspx, so no later assertion runs
    /// against some other page.
    /// </summary>
    static Browser SignedIn(string email)
    {
        var b = new Browser();
        b.SignIn(email);
        Assert.EndsWith("/candidateupdate.aspx", b.Url.AbsolutePath);
        return b;
    }

    [Fact]
    public void LoadShowsTheRegistration()
    {
        var b = SignedIn("asha.verma@example.com");
        Assert.Equal("asha.verma@example.com", b.Text("lblEmail"));
        Assert.Equal("Asha", b.Value("txtFName"));
        Assert.Equal("Verma", b.Value("txtLName"));
        Assert.Equal("12 MG Road, Kochi", b.Value("txtPrAddress"));
        Assert.Equal("682011", b.Value("txtPrPin"));
        // Month and day come back zero-padded for asha ("03", "14"), while rahul's day later reads
        // "2", so the padding follows the stored value and not the list.
        Assert.Equal(new[] { "1991", "03", "14" }, new[] { b.Value("txtBYear"), b.Value("drBMonth"), b.Value("drBDay") });
        Assert.Equal("F", b.Value("drGender"));
        Assert.Equal(new[] { "India", "Kerala", "Ernakulam" }, new[] { b.Value("drCountryCTZEN"), b.Value("drState"), b.Value("drDistrict") });
        Assert.Equal("India", b.Value("drCountryLiveIn"));
        Assert.Equal("Citizen by Born", b.Value("drResidentList"));
        Assert.Equal("9847012345", b.Value("txtMobile"));
        Assert.Equal("04842345678", b.Value("txtPhone"));
        // The radio list's value is the item text itself, so passport items are chosen by text in
        // the later tests.
        Assert.Equal("I Have", b.Value("rbPassport"));
        Assert.Equal("P1234567", b.Value("txtPassNo"));
        Assert.Equal("15/08/2030", b.Value("txtPDate"));
        Assert.Equal(new[] { "Experience", "Information Technology", "Software Development" }, new[] { b.Value("drProfessional"), b.Value("drProfessionCat"), b.Value("drProfessionSubCat") });
        Assert.Equal(new[] { "3", "6" }, new[] { b.Value("drExp"), b.Value("drExperience") });
        // The first grid cell holds the stored number, not the number typed in; see the worked
        // numbers in the qualification test below.
        Assert.Equal(new[] { "01", "12" }, b.Grid("GridView1").Select(r => r[0]));
        Assert.Equal("B.Tech", b.Grid("GridView1")[1][3]);
        Assert.Equal(new[] { "Infopark Solutions", "Kochi Softworks" }, b.Grid("GridView2").Select(r => r[1]));
    }

    [Fact]
    public void LoadShowsACandidateLivingAbroad()
    {
        var b = SignedIn("rahul.nair@example.com");
        Assert.Equal("United Arab Emirates", b.Value("drCountryLiveIn"));
        // For a candidate living abroad the residence list is not rendered, and the current
        // country, state and district lists are filled instead.
        Assert.Null(b.Value("drResidentList"));
        Assert.Equal(new[] { "United Arab Emirates", "Dubai", "Deira" }, new[] { b.Value("drCurrentCountry"), b.Value("drCurrentState"), b.Value("drCurrentDistrict") });
        Assert.Equal(new[] { "1988", "11", "2" }, new[] { b.Value("txtBYear"), b.Value("drBMonth"), b.Value("drBDay") });
    }

    [Fact]
    public void LoadMapsAStoredWorkPermitToItsItem()
    {
        var b = SignedIn("kiran.das@example.com");
        // The stored status maps to the "Work Permit" item, and the current-country list still
        // offers the abroad countries.
        Assert.Equal("Work Permit", b.Value("drResidentList"));
        Assert.Contains("United Arab Emirates", b.Options("drCurrentCountry"));
    }

    [Fact]
    public void BirthMonthGivesTheDays()
    {
        var b = SignedIn("asha.verma@example.com");
        b.Set("drBMonth", "04");
        b.PostBack("drBMonth");
        // April has 30 days, and the list also holds the "Day" placeholder first, which gives 31
        // options.
        Assert.Equal(31, b.Options("drBDay").Length);
        b.Set("txtBYear", "1996");
        b.Set("drBMonth", "02");
        b.PostBack("drBMonth");
        // 1996 is divisible by 4 and not by 100, so February ends on 29.
        Assert.Equal("29", b.Options("drBDay").Last());
        // 1900 is divisible by 100 but not by 400, and 1997 not by 4, so both give a 28-day
        // February.
        foreach (var year in new[] { "1900", "1997" })
        {
            b.Set("txtBYear", year);
            // ASP.NET raises a list's change event only when the posted value differs from the
            // last render, so the month is moved to January before each February postback.
            b.Set("drBMonth", "01");
            b.PostBack("drBMonth");
            b.Set("drBMonth", "02");
            b.PostBack("drBMonth");
            Assert.Equal("28", b.Options("drBDay").Last());
        }
        b.Set("txtBYear", "2000");
        b.Set("drBMonth", "01");
        b.PostBack("drBMonth");
        // After the placeholder, days start at "1" without padding.
        Assert.Equal(new[] { "Day", "1" }, b.Options("drBDay").Take(2));
        Assert.Equal("31", b.Options("drBDay").Last());
    }

    [Fact]
    public void PassportChoiceShowsOrHidesItsFields()
    {
        var b = SignedIn("asha.verma@example.com");
        b.Set("rbPassport", "I Don't Have");
        // "rbPassport$1" is the ASP.NET name of the second radio item, and "$0" is the first.
        b.PostBack("rbPassport$1");
        Assert.Null(b.Value("txtPassNo"));
        b.Set("rbPassport", "I Have");
        b.PostBack("rbPassport$0");
        Assert.NotNull(b.Value("txtPassNo"));
    }

    [Fact]
    public void SameAsPresentAddressCopiesIt()
    {
        var b = SignedIn("asha.verma@example.com");
        // "on" is what a checked HTML checkbox posts.
        b.Set("cbSame", "on");
        b.PostBack("cbSame");
        Assert.Equal(new[] { "12 MG Road, Kochi", "682011" }, new[] { b.Value("txtPeAddress"), b.Value("txtPePin") });
        // The copied permanent address box is rendered read-only.
        Assert.NotNull(b.Page.QuerySelector("input[name=txtPeAddress][readonly]"));
        // The state and district lists are refilled from the copied location, each with an empty
        // first option.
        Assert.Equal(new[] { "", "Kerala", "Maharashtra" }, b.Options("drState"));
        Assert.Equal(new[] { "", "Ernakulam" }, b.Options("drDistrict"));
    }

    [Fact]
    public void CountriesGiveTheirStatesAndDistricts()
    {
        // Citizenship and current location are separate cascades: a country fills its states, and
        // a state fills its districts.
        var b = SignedIn("rahul.nair@example.com");
        b.Set("drCountryCTZEN", "India");
        b.PostBack("drCountryCTZEN");
        Assert.Equal(new[] { "", "Kerala", "Maharashtra" }, b.Options("drState"));
        b.Set("drState", "Maharashtra");
        b.PostBack("drState");
        Assert.Equal(new[] { "", "Pune", "Mumbai City" }, b.Options("drDistrict"));
        b.Set("drCurrentCountry", "India");
        b.PostBack("drCurrentCountry");
        Assert.Equal(new[] { "", "Kerala", "Maharashtra" }, b.Options("drCurrentState"));
        b.Set("drCurrentState", "Kerala");
        b.PostBack("drCurrentState");
        Assert.Equal(new[] { "", "Ernakulam", "Thrissur" }, b.Options("drCurrentDistrict"));
    }

    [Fact]
    public void GraduateQualificationShowsTheExtraBox()
    {
        var b = SignedIn("asha.verma@example.com");
        b.Set("drQualification", "Post-Graduation/Diploma");
        b.PostBack("drQualification");
        // A graduate-level choice brings up the extra qualification box, and "Secondary" removes
        // it again.
        Assert.NotNull(b.Value("txtHQ"));
        b.Set("drQualification", "Secondary");
        b.PostBack("drQualification");
        Assert.Null(b.Value("txtHQ"));
    }

    [Fact]
    public void ProfessionLevelGivesItsCategories()
    {
        var b = SignedIn("asha.verma@example.com");
        b.Set("drProfessional", "Fresher");
        b.PostBack("drProfessional");
        Assert.Equal(new[] { "", "Information Technology", "Engineering" }, b.Options("drProfessionCat"));
        // The selected category stays "Information Technology", which is both asha's stored
        // category and the first real item in the new list.
        Assert.Equal("Information Technology", b.Value("drProfessionCat"));
    }

    /// <summary>
    /// The boxes must be set before the postback, because their values travel with it.
    /// </summary>
    static void Add(Browser b, string button, params (string, string)[] boxes)
    {
        foreach (var (name, value) in boxes) b.Set(name, value);
        b.PostBack(button);
    }

    [Fact]
    public void QualificationsAreAddedEditedAndDeleted()
    {
        var b = SignedIn("kiran.das@example.com");
        Add(b, "inkSubmit", ("QualNum", "1"), ("txtDegree", "Class X"), ("txtIns", "City School"), ("txtBoard", "SSC"), ("txtYPass", "2011"), ("txtMarks", "400"), ("txtOutOf", "500"));
        Add(b, "inkSubmit", ("QualNum", "2"), ("txtDegree", "Class XII"), ("txtIns", "City College"), ("txtBoard", "HSC"), ("txtYPass", "2013"), ("txtMarks", "420"), ("txtOutOf", "500"));
        // The grid holds only the two new rows, so kiran starts with none; the count 0 before "1"
        // gives "01".
        Assert.Equal(new[] { "01", "12" }, b.Grid("GridView1").Select(r => r[0]));
        // Edit, Cancel and Edit again checks that cancelling returns the row to read mode and that
        // editing still works afterwards.
        b.GridCommand("GridView1", 1, "Edit");
        b.GridCommand("GridView1", 1, "Cancel");
        b.GridCommand("GridView1", 1, "Edit");
        Assert.Equal("Class XII", b.Grid("GridView1")[1][3]);
        // In the edit row, the third input is the exam box; the database check below confirms that
        // it was stored as B.Sc.
        b.Set(b.GridInputs("GridView1")[2], "B.Sc");
        b.GridCommand("GridView1", 1, "Update");
        // Deleting row 0 removes "01", so only the updated "12" row stays in JS_Education.
        b.GridCommand("GridView1", 0, "Delete");
        Assert.Equal(new[] { new[] { "12", "B.Sc", "City College" } },
            Browser.Db("select QualNum, Exam, Institute from JS_Education where Email_ID = 'kiran.das@example.com'"));

        // One row is left: the count 1 before "2" gives "12" again, which exists and is not inserted.
        Add(b, "inkSubmit", ("QualNum", "2"), ("txtDegree", "M.Sc"));
        Assert.Equal(new[] { "B.Sc" }, Browser.Db("select Exam from JS_Education where Email_ID = 'kiran.das@example.com'").Select(r => r[0]));
    }

    [Fact]
    public void ExperiencesAreAddedEditedAndDeleted()
    {
        var b = SignedIn("kiran.das@example.com");
        Add(b, "lnkSubmitExp", ("ExpNum", "1"), ("ExpComapny", "Pune Motors"), ("ExpSal", "20000"), ("ExpDuration", "1 year"), ("ExpFieldOfWork", "Sales"));
        Add(b, "lnkSubmitExp", ("ExpNum", "2"), ("ExpComapny", "Deccan Tools"), ("ExpSal", "25000"), ("ExpDuration", "2 years"), ("ExpFieldOfWork", "Service"));
        // Experience numbers are built the same way as qualification numbers.
        Assert.Equal(new[] { "01", "12" }, b.Grid("GridView2").Select(r => r[0]));
        b.GridCommand("GridView2", 0, "Edit");
        b.GridCommand("GridView2", 0, "Cancel");
        b.GridCommand("GridView2", 0, "Edit");
        // In the experience edit row, the second input is the salary.
        b.Set(b.GridInputs("GridView2")[1], "22000");
        b.GridCommand("GridView2", 0, "Update");
        // Row 1 ("12") is deleted, which leaves "01" with its updated salary.
        b.GridCommand("GridView2", 1, "Delete");
        Assert.Equal(new[] { new[] { "01", "Pune Motors", "22000" } },
            Browser.Db("select ExpNum, CompanyDetails, Salary from JS_Experience where Email_ID = 'kiran.das@example.com'"));
    }

    [Fact]
    public void MobileSkillsAreSummedUpAndCleared()
    {
        var b = SignedIn("kiran.das@example.com");
        // The list takes several selections; the last option is used whatever its text is.
        b.Set("drLang", new[] { "Android", "iOS", "BlackBerry", b.Options("drLang").Last() });
        b.PostBack("drLang");
        // With four selections, the summary shows the first three and then "...".
        Assert.Equal("Android, iOS, BlackBerry...", b.Text("TextBox1"));
        // Each selection gets its own LknowledgeMobType row, which gives four.
        Assert.Equal(4, Browser.Db("select acctypes from LknowledgeMobType where email_id = 'kiran.das@example.com'").Count);
        // Clearing empties the selection, the summary box and the stored rows together.
        b.PostBack("lnkClear");
        Assert.Empty(b.Values("drLang"));
        Assert.Null(b.Text("TextBox1"));
        Assert.Empty(Browser.Db("select acctypes from LknowledgeMobType where email_id = 'kiran.das@example.com'"));
    }

    [Fact]
    public void SaveUpdatesTheRegistrationAndShowsTheNote()
    {
        var b = SignedIn("rahul.nair@example.com");
        b.Set("txtMobile", "971509999999");
        b.Set("drLang", new[] { "iOS", "Tizen" });
        b.Click("btnRegister");
        // A successful save redirects to FinalPageSeeker.aspx, which shows the congratulation
        // note.
        Assert.EndsWith("/FinalPageSeeker.aspx", b.Url.AbsolutePath);
        Assert.Contains("Congratulation!!", b.Page.Body.TextContent);
        var row = Browser.Db("select Mobile_No, Residential_Status, Current_Country, Research_Scholar, Date_Of_Login from JS_ReqCand where Email_ID = 'rahul.nair@example.com'")[0];
        // The status is saved as "Work permit" even though rahul's residence list was not shown,
        // and the research-scholar flag is "N".
        Assert.Equal(new[] { "971509999999", "Work permit", "United Arab Emirates", "N" }, row.Take(4));
        // Saving rewrites the login date, so the seeded value must no longer be there.
        Assert.NotEqual("02/12/2026 09:30:00", row[4]);
        // Each chosen mobile language becomes a JS_Skill_Details row, numbered Mob1 and Mob2 in
        // selection order, with " SDK" appended for Mob_OS.
        Assert.Equal(new[] { new[] { "Mob1", "iOS SDK", "iOS" }, new[] { "Mob2", "Tizen SDK", "Tizen" } },
            Browser.Db("select PEtype, Mob_OS, Mob_OSSp from JS_Skill_Details where Email_ID = 'rahul.nair@example.com' order by PEtype"));
    }

    [Fact]
    public void SaveWithEmptyFieldsShowsTheirMessages()
    {
        var b = SignedIn("asha.verma@example.com");
        b.Set("txtFName", "");
        b.Set("txtMobile", "");
        b.Set("drGender", "Select");
        // "00", "Day" and "Select" are the placeholder values that count as unfilled.
        b.Set("drBMonth", "00");
        b.Set("drBDay", "Day");
        b.Click("btnRegister");
        string text = b.Page.GetElementById("lblAgree").InnerHtml;
        // The messages follow a fixed order after the "Please Fill the Form First" lead, and each
        // one ends with a line break.
        Assert.Equal("Please Fill the Form First<br>FirstName must be filled<br>Birth Month and Birth Day Must be filled<br>Gender must be selected<br>Mobile Number must be filled<br>", text);
        // A refused save leaves the stored registration unchanged.
        Assert.Equal("Asha", Browser.Db("select FName from JS_ReqCand where Email_ID = 'asha.verma@example.com'")[0][0]);
        b.Set("drBDay", "3");
        b.Click("btnRegister");
        // With a day chosen but the month still "00", the page gives a separate message for the
        // month alone.
        Assert.Contains("Birth Month Must be filled", b.Text("lblAgree"));
    }

    [Fact]
    public void StoringTheNoteRecordsIt()
    {
        var b = SignedIn("rahul.nair@example.com");
        // No file is attached; the button itself records a text document of more than 100 bytes
        // against the candidate's email, named "1.txt".
        b.Click("ImageButton1");
        var row = Browser.Db("select direNo, ext, surename, type, size from DocFileUploadsNew").Last();
        Assert.Equal(new[] { "rahul.nair@example.com", ".txt", "1.txt", "text/plain" }, row.Take(4));
        Assert.True(int.Parse(row[4]) > 100);
    }

    [Fact]
    public void ProfileOpensForASignedInCandidateOnly()
    {
        var b = SignedIn("asha.verma@example.com");
        b.Click("ImageButton2");
        // The button answers with a script that opens Profile.aspx in the same window, so the test
        // loads that page itself.
        Assert.Contains("window.open('Profile.aspx','_self')", b.Page.Source.Text);
        b.Get("Profile.aspx");
        Assert.Contains("Asha", b.Text("dvProfile"));

        // An empty email still lands on candidateupdate.aspx, but the profile button is missing
        // and saving sends the guest to HomeJobSeeker.aspx.
        var guest = SignedIn("");
        Assert.Null(guest.Page.GetElementById("ImageButton2"));
        guest.Click("btnRegister");
        Assert.EndsWith("/HomeJobSeeker.aspx", guest.Url.AbsolutePath);
    }
}
