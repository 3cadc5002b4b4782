using System.Linq;
using System;
using System.Data.Common;
using System.Data.Objects.DataClasses;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Data.Entity;
using AjaxControlToolkit;
using System.Data.Objects;
using Zalnovio;


namespace Zalnovio
{
    public partial class ent : System.Web.UI.Page
    {
        private ZalnovioContainer ctx = new ZalnovioContainer();
        protected void Page_Load(object sender, EventArgs e)
        {
            if (Request.Params == null || string.IsNullOrEmpty(Request.QueryString["Id"]))
            {
                Response.Redirect("~/pesquisar.aspx");
            }
            else
            {
                int cod = int.Parse(Request.Params[0]);
                var cres = (from c in ctx.Cadastro
                            where c.Id == cod
                            select c).First();

                lblnome.Text = cres.nome;
                lblcpf.Text = cres.cpf;
                lblpadrinho.Text = cres.padrinho.ToUpper();
                lbltamanho.Text = cres.tamanho;
            }
        }

        protected void btnentregar_Click1(object sender, EventArgs e)
        {
            int cod = int.Parse(Request.Params[0]);
            Cadastro cadastro = (from c in ctx.Cadastro where c.Id == cod select c).First();
                        cadastro.dt = DateTime.Now;
                        cadastro.EMAIL = txtemail.Text.Trim().ToLower();
                        cadastro.CELULAR = txtfone.Text.Trim();
                        cadastro.usuario = "Operador";  
                        ctx.SaveChanges();

            txtemail.Text = string.Empty;
            txtfone.Text = string.Empty;
            Response.Redirect("~/pesquisar.aspx");
        }

        protected void btncancelar_Click1(object sender, EventArgs e)
        {
            txtemail.Text = string.Empty;
            txtfone.Text = string.Empty;
            Response.Redirect("~/pesquisar.aspx");
        }
    }
}
