// Stand-in for the FCKeditor.Net control (FredCK.FCKeditorV2.FCKeditor), a third-party rich-text
// editor that no package registry serves. This replacement keeps what the web core uses: a control
// whose Value holds the HTML text; it renders a plain textarea and takes the posted value back.
using System.Collections.Specialized;
using System.Web;
using System.Web.UI;

namespace FredCK.FCKeditorV2
{
    public class FCKeditor : Control, IPostBackDataHandler
    {
        public string Value
        {
            get { return (string)ViewState["Value"] ?? ""; }
            set { ViewState["Value"] = value; }
        }

        protected override void Render(HtmlTextWriter writer)
        {
            writer.AddAttribute(HtmlTextWriterAttribute.Name, UniqueID);
            writer.AddAttribute(HtmlTextWriterAttribute.Id, ClientID);
            writer.RenderBeginTag(HtmlTextWriterTag.Textarea);
            writer.Write(HttpUtility.HtmlEncode(Value));
            writer.RenderEndTag();
        }

        public bool LoadPostData(string postDataKey, NameValueCollection postCollection)
        {
            var posted = postCollection[postDataKey];
            if (posted == null || posted == Value)
                return false;
            Value = posted;
            return true;
        }

        public void RaisePostDataChangedEvent()
        {
        }
    }
}
