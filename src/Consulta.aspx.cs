/*
 * Search page for registration records: the button shows up to 20 matching records, ordered by
 * name, in a grid, or a red message when the search box is empty.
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
using System.Data.Objects;
using AjaxControlToolkit;

namespace Zalnovio
{
    public partial class Consulta : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        
        }
        protected void btnpesq_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtpesquisar.Text))
            {
                lblmsg.Text = "<B style='color:Red;'>Informe o Nome ou CPF.</B>";
            }
            else
            {
                Panelpesq.Visible = true;
                lblmsg.Text = "";
                // The context is disposed when this block ends, so the query has to be bound to
                // the grid inside it.
                using (ZalnovioContainer _DbZalnovio = new ZalnovioContainer())
                {
                    // The trimmed text is matched as a prefix of either the CPF or the name, so
                    // '123' finds CPFs starting with 123 and any name starting with it; Take(20)
                    // caps the rows the grid receives.
                    var qrycadastro = (from reg in _DbZalnovio.Cadastro
                                       where reg.cpf.StartsWith(txtpesquisar.Text.Trim()) || reg.nome.StartsWith(txtpesquisar.Text.Trim())
                                       orderby reg.nome
                                       select new { CPF = reg.cpf, NOME = reg.nome, TAMANHO = reg.tamanho, PADRINHO = reg.padrinho, ENTREGA = reg.dt, USUÁRIO = reg.usuario,CELULAR = reg.CELULAR }).Take(20);

                    GridDados.DataSource = qrycadastro;
                    GridDados.DataBind();
                }
            }
        }

       
    }
}
