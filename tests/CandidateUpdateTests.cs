using System.Linq;
using Xunit;

/// <summary>candidateupdate.aspx, driven through HomeJobSeeker.aspx as a signed-in candidate.</summary>
public class CandidateUpdateTests
{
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
        Assert.Equal(new[] { "1991", "03", "14" }, new[] { b.Value("txtBYear"), b.Value("drBMonth"), b.Value("drBDay") });
        Assert.Equal("F", b.Value("drGender"));
        Assert.Equal(new[] { "India", "Kerala", "Ernakulam" }, new[] { b.Value("drCountryCTZEN"), b.Value("drState"), b.Value("drDistrict") });
        Assert.Equal("India", b.Value("drCountryLiveIn"));
        Assert.Equal("Citizen by Born", b.Value("drResidentList"));
        Assert.Equal("9847012345", b.Value("txtMobile"));
        Assert.Equal("04842345678", b.Value("txtPhone"));
        Assert.Equal("I Have", b.Value("rbPassport"));
        Assert.Equal("P1234567", b.Value("txtPassNo"));
        Assert.Equal("15/08/2030", b.Value("txtPDate"));
        Assert.Equal(new[] { "Experience", "Information Technology", "Software Development" }, new[] { b.Value("drProfessional"), b.Value("drProfessionCat"), b.Value("drProfessionSubCat") });
        Assert.Equal(new[] { "3", "6" }, new[] { b.Value("drExp"), b.Value("drExperience") });
        Assert.Equal(new[] { "01", "12" }, b.Grid("GridView1").Select(r => r[0]));
        Assert.Equal("B.Tech", b.Grid("GridView1")[1][3]);
        Assert.Equal(new[] { "Infopark Solutions", "Kochi Softworks" }, b.Grid("GridView2").Select(r => r[1]));
    }

    [Fact]
    public void LoadShowsACandidateLivingAbroad()
    {
        var b = SignedIn("rahul.nair@example.com");
        Assert.Equal("United Arab Emirates", b.Value("drCountryLiveIn"));
        Assert.Null(b.Value("drResidentList"));
        Assert.Equal(new[] { "United Arab Emirates", "Dubai", "Deira" }, new[] { b.Value("drCurrentCountry"), b.Value("drCurrentState"), b.Value("drCurrentDistrict") });
        Assert.Equal(new[] { "1988", "11", "2" }, new[] { b.Value("txtBYear"), b.Value("drBMonth"), b.Value("drBDay") });
    }
}
