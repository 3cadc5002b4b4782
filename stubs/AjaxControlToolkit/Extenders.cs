// Stand-in for the AjaxControlToolkit, which no package registry here serves: only the two
// extenders and the properties that the pages set, each rendering a short script for its target box.
using System.Web;
using System.Web.UI;

namespace AjaxControlToolkit
{
    public enum FilterTypes { Numbers }

    public abstract class ExtenderStandIn : Control
    {
        public string TargetControlID { get; set; }

        protected abstract string Script { get; }

        protected override void Render(HtmlTextWriter writer)
        {
            Control target = NamingContainer.FindControl(TargetControlID);
            writer.Write("<script>(function(){var t=document.getElementById('" + target.ClientID + "');if(t){" + Script + "}})();</script>");
        }
    }

    // Posts {prefixText, count} as JSON to ServicePath/ServiceMethod while the user types and offers the answers in a datalist.
    public class AutoCompleteExtender : ExtenderStandIn
    {
        public string ServicePath { get; set; }
        public string ServiceMethod { get; set; }

        protected override string Script
        {
            get
            {
                string url = HttpUtility.JavaScriptStringEncode(ResolveUrl(ServicePath) + "/" + ServiceMethod);
                return "var l=document.createElement('datalist');l.id=t.id+'_list';t.parentNode.appendChild(l);t.setAttribute('list',l.id);t.autocomplete='off';"
                    + "t.addEventListener('input',function(){var x=new XMLHttpRequest();x.open('POST','" + url + "');"
                    + "x.setRequestHeader('Content-Type','application/json; charset=utf-8');"
                    + "x.onload=function(){l.innerHTML='';JSON.parse(x.responseText).d.forEach(function(s){var o=document.createElement('option');o.value=s;l.appendChild(o);});};"
                    + "x.send(JSON.stringify({prefixText:t.value,count:10}));});";
            }
        }
    }

    // Keeps only digits in its target, the one filter (Numbers) that the pages use.
    public class FilteredTextBoxExtender : ExtenderStandIn
    {
        public FilterTypes FilterType { get; set; }

        protected override string Script
        {
            get { return "t.addEventListener('input',function(){t.value=t.value.replace(/\\D/g,'');});"; }
        }
    }
}
