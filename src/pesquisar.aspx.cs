/*
 * Finds a Cadastro record by exact name or exact CPF and opens its delivery page. The checkbox
 * decides which text box is visible and which field is searched. The search button takes the first
 * record matching the trimmed value and redirects to ent.aspx with its Id, or shows a red
 * not-found message.
 */
using System;
using System.Data.Common;
using System.Data.Objects.DataClasses;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using AjaxControlToolkit;
using System.Data.Entity;
using System.Data.Objects;
using Zalnovio;


namespace Zalnovio
{
    public partial class pesquisar : System.Web.UI.Page
    {
        private ZalnovioContainer ctx = new ZalnovioContainer();
        protected void Page_Load(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Both boxes are cleared on either toggle, so switching modes starts from an empty field.
        /// </summary>
        protected void cckcpf_CheckedChanged(object sender, EventArgs e)
        {
            if (cckcpf.Checked)
            {
                txtcpf.Visible = true;
                txtnome.Visible = false;
                txtnome.Text = string.Empty;
                txtcpf.Text = string.Empty;
            }
            else if (cckcpf.Checked == false)
            {
                txtnome.Visible = true;
                txtcpf.Visible = false;
                txtnome.Text = string.Empty;
                txtcpf.Text = string.Empty;
                
            }
            
        }

        protected void Button1_Click(object sender, EventArgs e)
        {
            if (cckcpf.Checked == false)
            {
                // Unchecked means name search: an exact match on the trimmed name, unlike
                // Consulta's prefix match; with duplicate names only the first row the database
                // returns is used.
                var cres = (from c in ctx.Cadastro
                            where c.nome == txtnome.Text.Trim()
                            select new { Id = c.Id }).FirstOrDefault();
                if (cres == null)
                {
                    lblmsg.Text = "<B style='color:Red;'>Nome ou CPF não encontrado.</B>";
                    return;
                }

                // Only the Id travels in the URL; ent.aspx reloads the record from it.
                Response.Redirect("~/ent.aspx?Id=" + cres.Id);  
            }
                else 
            {
                var cres = (from c in ctx.Cadastro
                            where c.cpf == txtcpf.Text.Trim()
                            select new { Id = c.Id }).FirstOrDefault();
                if (cres == null)
                {
                    lblmsg.Text = "<B style='color:Red;'>Nome ou CPF não encontrado.</B>";
                    return;
                }

                Response.Redirect("~/ent.aspx?Id=" + cres.Id);  

            }

            
           
            
        }
    }
}
