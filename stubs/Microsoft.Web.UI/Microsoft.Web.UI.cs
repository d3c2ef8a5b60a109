// A stand-in for the ASP.NET AJAX preview's Microsoft.Web.UI (served by no registry): its
// ScriptManager and UpdatePanel hand on to System.Web.Extensions. scripts/start builds it into src/bin.
namespace Microsoft.Web.UI {
public class ScriptManager : System.Web.UI.ScriptManager {
}
public class UpdatePanel : System.Web.UI.UpdatePanel {
}
}
