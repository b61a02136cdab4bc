using System.Web.UI.WebControls;

namespace ralmeVio.Components
{
    /// <summary>
    /// A rich-text field: a multi-line text box holding HTML.
    /// </summary>
    public class CKEditorControl : TextBox
    {
        public CKEditorControl()
        {
            TextMode = TextBoxMode.MultiLine;
        }
    }
}
