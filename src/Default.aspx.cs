/*
 * Default page code-behind with an empty Page_Load, so the page runs no server code of its own
 * when it loads.
 */
using System;
using System.Data.Common;
using System.Data.Objects.DataClasses;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Data.Entity;
using System.Data.Objects;
using Zalnovio;




namespace Zalnovio
{
    public partial class _Default : Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
           
        }
        
    }
}
