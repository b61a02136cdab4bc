using System.Web.UI;

namespace ralmeVio.DataCore
{
    public static class Utils
    {
        /// <summary>
        /// Reads a property path such as "Listing.ListingName" from a data item.
        /// </summary>
        public static object GetValue(object dataItem, string propertyPath)
        {
            return DataBinder.Eval(dataItem, propertyPath);
        }
    }
}
