using System.Web.UI.WebControls;

namespace ralmeVio.Components
{
    /// <summary>
    /// A text box for a date, written in the current culture's short date pattern.
    /// </summary>
    public class DateBox : TextBox
    {
    }
}
