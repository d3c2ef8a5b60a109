// The site's header and footer user controls (control/header_seeker.ascx, control/footer.ascx)
// in their plainest form: the pages that declare them find them here, compiled before any .ascx.
namespace ASP {
public class control_header_seeker_ascx : System.Web.UI.UserControl {
    protected override void Render(System.Web.UI.HtmlTextWriter writer) {
        writer.Write("<div class=\"header\">Job Seeker</div>");
    }
}
public class control_footer_ascx : System.Web.UI.UserControl {
    protected override void Render(System.Web.UI.HtmlTextWriter writer) {
        writer.Write("<div class=\"footer\">Job Seeker</div>");
    }
}
}
