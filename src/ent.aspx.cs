/*
 * Shows one Cadastro record picked by the Id query value and records its delivery: the confirm
 * handler stamps dt with the current time, stores the e-mail, phone and user name, and saves,
 * while cancel only clears the inputs. Both buttons, a missing or non-numeric Id, and an unknown
 * Id all redirect to pesquisar.aspx.
 */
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
        /// <summary>
        /// One context per page instance; the confirm handler loads and saves the record through it
        /// within the same request.
        /// </summary>
        private ZalnovioContainer ctx = new ZalnovioContainer();
        protected void Page_Load(object sender, EventArgs e)
        {
            int cod;
            if (Request.Params == null || !int.TryParse(Request.QueryString["Id"], out cod))
            {
                Response.Redirect("~/pesquisar.aspx");
            }
            else
            {
                var cres = (from c in ctx.Cadastro
                            where c.Id == cod
                            select c).FirstOrDefault();
                if (cres == null)
                {
                    Response.Redirect("~/pesquisar.aspx");
                    return;
                }

                lblnome.Text = cres.nome;
                lblcpf.Text = cres.cpf;
                lblpadrinho.Text = cres.padrinho.ToUpper();
                lbltamanho.Text = cres.tamanho;
            }
        }

        protected void btnentregar_Click1(object sender, EventArgs e)
        {
            // On postback the record is fetched again by the query-string Id and tracked by ctx,
            // so the property changes below are written by SaveChanges.
            int cod = int.Parse(Request.QueryString["Id"]);
            Cadastro cadastro = (from c in ctx.Cadastro where c.Id == cod select c).First();
                        cadastro.dt = DateTime.Now;
                        // E-mail is trimmed and lower-cased; the phone is only trimmed.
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
