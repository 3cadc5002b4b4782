namespace Zalnovio
{
    public partial class Consulta
    {
        protected global::System.Web.UI.WebControls.TextBox txtpesquisar;

        protected global::System.Web.UI.WebControls.Button btnpesq;

        protected global::System.Web.UI.WebControls.Label lblmsg;

        protected global::System.Web.UI.WebControls.Panel Panelpesq;

        protected global::System.Web.UI.WebControls.GridView GridDados;

        protected global::System.Web.UI.ScriptManager ScriptManager1;
    }
}
