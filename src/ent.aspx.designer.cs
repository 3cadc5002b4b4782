namespace Zalnovio
{
    public partial class ent
    {
        protected global::System.Web.UI.WebControls.Label lblcpf;

        protected global::System.Web.UI.WebControls.Label lblnome;

        protected global::System.Web.UI.WebControls.Label lblpadrinho;

        protected global::System.Web.UI.WebControls.Label lbltamanho;

        protected global::System.Web.UI.WebControls.TextBox txtfone;

        protected global::AjaxControlToolkit.FilteredTextBoxExtender txtfone_FilteredTextBoxExtender;

        protected global::System.Web.UI.WebControls.TextBox txtemail;

        protected global::System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator1;

        protected global::System.Web.UI.WebControls.Button btnentregar;

        protected global::System.Web.UI.WebControls.Button btncancelar;

        protected global::System.Web.UI.ScriptManager ScriptManager1;
    }
}
