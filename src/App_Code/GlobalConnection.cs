// The connection and list helpers that JobMaster.CandidateUpdate calls, in the namespace it names.
namespace NORROZA {
public class GlobalConnection {
    public static string common() {
        return System.Configuration.ConfigurationManager.ConnectionStrings["myCon"].ConnectionString;
    }
}
public class DropData {
    public string Str;
    public System.Data.DataSet Qualification() {
        System.Data.SqlClient.SqlDataAdapter sqlDataAdapter = new System.Data.SqlClient.SqlDataAdapter("select Qualification from tblQualification", this.Str);
        System.Data.DataSet dataSet = new System.Data.DataSet();
        sqlDataAdapter.Fill(dataSet, "tblQualification");
        return dataSet;
    }
}
}
