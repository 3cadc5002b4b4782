namespace Zalnovio
{
    public partial class pesquisar
    {
        protected global::System.Web.UI.WebControls.CheckBox cckcpf;

        protected global::System.Web.UI.WebControls.TextBox txtnome;

        protected global::AjaxControlToolkit.AutoCompleteExtender txtnome_AutoCompleteExtender;

        protected global::System.Web.UI.WebControls.TextBox txtcpf;

        protected global::AjaxControlToolkit.AutoCompleteExtender txtcpf_AutoCompleteExtender;

        protected global::AjaxControlToolkit.FilteredTextBoxExtender txtcpf_FilteredTextBoxExtender;

        protected global::System.Web.UI.WebControls.Button Button1;

        protected global::System.Web.UI.WebControls.Label lblmsg;

        protected global::System.Web.UI.ScriptManager ScriptManager1;
    }
}
