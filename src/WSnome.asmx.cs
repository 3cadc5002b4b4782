using System;
using System.ComponentModel;
using System.Linq;
using System.Web;
using System.Web.Script.Services;
using System.Web.Services;
using System.Web.UI;
using System.Web.UI.WebControls;
using AjaxControlToolkit;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Data.Entity;


namespace Zalnovio
{
    /// <summary>
    /// Descrição resumida de WSnome
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.ComponentModel.ToolboxItem(false)]
    // Para permitir que esse serviço da web seja chamado a partir do script, usando ASP.NET AJAX, remova os comentários da linha a seguir. 
    [System.Web.Script.Services.ScriptService]
    public class WSnome : System.Web.Services.WebService
    {

        /// <summary>
        /// Autocomplete source using the prefixText/count signature of AjaxControlToolkit's
        /// AutoCompleteExtender. Returns up to count distinct names.
        /// </summary>
        [WebMethod(Description = "Lista Nome")]
        public string[] Retornanome(string prefixText, int count)
        {
            using (ZalnovioContainer _DbZalnovio = new ZalnovioContainer())
            {

                // dt == null hides records that ent.aspx has already confirmed, because it sets dt
                // when confirming.
                var qrynome = (from reg in _DbZalnovio.Cadastro
                               where reg.nome.StartsWith(prefixText) && reg.dt == null

                               select reg.nome).Distinct().Take(count);

                // ToArray runs the query before the context is disposed.
                return qrynome.ToArray();
            }
        }

    }
}
