using System.Web.UI.WebControls;

namespace ralmeVio.Components
{
    /// <summary>
    /// A text box for an amount, written with group separators.
    /// </summary>
    public class PriceBox : TextBox
    {
    }
}
