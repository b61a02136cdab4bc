/*
 * Looks up localized display strings from named global resource classes. Each typed accessor fixes
 * a resource class name and passes the key to GetString. GetString asks a
 * syriVoResourceProviderFactory provider for the value in the current thread's UI culture and
 * returns the key itself when the lookup throws. The two Multiple methods translate
 * comma-separated key lists item by item.
 */
using System;
using System.Web.Compilation;

using ralmeVio.eResourceManager;
using ralmeVio.DataCore;
using System.Threading;

namespace ralmeVio.Web.Core {
    public class syriVoResourceManager {
        /// <summary>
        /// *Category Type*
        /// </summary>
        public static String GetCategoryTypeString(string resourceKey) {
            return GetString("CategoryType", resourceKey);
        }

        public static String GetAdminListingString(string resourceKey) {
            return GetString("AdminListing", resourceKey);
        }

        /// <summary>
        /// *Property Type
        /// </summary>
        public static String GetPropertyTypeString(string resourceKey) {
            return GetString("PropertyType", resourceKey);
        }

        public static String GetElectricTypeString(string resourceKey) {
            return GetString("ElectricType", resourceKey);
        }

        public static String GetHeatingTypeString(string resourceKey) {
            return GetString("HeatingType", resourceKey);
        }

        public static String GetRoomTypeString(string resourceKey) {
            return GetString("RoomType", resourceKey);
        }

        /// <summary>
        /// Accepts any object, such as a numeric id, by its ToString text; null gives an empty
        /// string with no lookup.
        /// </summary>
        public static String GetPropertyTypeString(object resourceKey) {
            if (resourceKey == null)
                return "";
            return GetPropertyTypeString(resourceKey.ToString());
        }

        public static String GetListingString(string resourceKey) {
            return GetString("Listing", resourceKey);
        }

        /// <summary>
        /// *TItle
        /// </summary>
        public static String GetTitleString(string resourceKey) {
            // Reads from the "Titles" class, plural unlike the method name.
            return GetString("Titles", resourceKey);
        }

        public static String GetAgentDirectoryString(string resourceKey) {
            return GetString("AgentDirectory", resourceKey);
        }

        public static String GetErrorString(string resourceKey) {
            return GetString("Error", resourceKey);
        }

        /// <summary>
        /// *Message
        /// </summary>
        public static String GetMessagesString(string resourceKey) {
            return GetString("Messages", resourceKey);
        }

        public static String GetPagerAgentDirectoryString(string resourceKey) {
            return GetString("PagerAgentDirectory", resourceKey);
        }

        public static String GetPagerListingsString(string resourceKey) {
            return GetString("PagerListings", resourceKey);
        }

        public static String GetMeasurementUnitString(string resourceKey) {
            return GetString("MeasurementUnit", resourceKey);
        }

        /// <summary>
        /// Reads from the "ContactActivityType" class, not "ContactActivity".
        /// </summary>
        public static String GetContactActivityString(string resourceKey) {
            return GetString("ContactActivityType", resourceKey);
        }

        /// <summary>
        /// *ContactType
        /// </summary>
        public static String GetContactTypeString(string resourceKey) {
            return GetString("ContactType", resourceKey);
        }

        public static String GetContactString(string resourceKey) {
            return GetString("Contact", resourceKey);
        }

        public static String GetTipsCategoryString(string resourceKey) {
            // Reads from the "Admin_TipsCategory" class.
            return GetString("Admin_TipsCategory", resourceKey);
        }

        /// <summary>
        /// *Activity Status
        /// </summary>
        public static String GetActivityStatusString(string resourceKey) {
            return GetString("ActivityStatus", resourceKey);
        }

        /// <summary>
        /// *FriendlyExpression
        /// </summary>
        public static String GetFriendlyExpressionString(string resourceKey) {
            return GetString("FriendlyExpression", resourceKey);
        }

        /// <summary>
        /// *BusinessType
        /// </summary>
        public static String GetBusinessTypeString(string resourceKey) {
            return GetString("BusinessType", resourceKey);
        }

        /// <summary>
        /// Function to get business Type
        /// </summary>
        public static String GetBusinessTypeStringMultiple(string resourceKey) {
            // Splits on commas without trimming, so "1, 2" looks up "1" and " 2". Translations are
            // joined with ", ", so keys "1,2" give T(1) + ", " + T(2). An empty translation adds
            // nothing, and while result is still empty the next item gets no separator. If every
            // translation is empty, the raw key list is returned; a null resourceKey throws
            // NullReferenceException.
            String result = "";
            foreach (string x in resourceKey.Split(',')) {
                String temp = GetString("BusinessType", x);
                result += String.IsNullOrEmpty(result) ? temp : ", " + temp;
            }
            if (String.IsNullOrEmpty(result))
                result = resourceKey;

            return result;
        }

        /// <summary>
        /// *PropertyStyle
        /// </summary>
        public static String GetPropertyStyleString(string resourceKey) {
            return GetString("PropertyStyle", resourceKey);
        }

        /// <summary>
        /// *PhoneType
        /// </summary>
        public static String GetPhoneTypeString(string resourceKey) {
            return GetString("PhoneType", resourceKey);
        }

        /// <summary>
        /// EmailType
        /// </summary>
        public static String GetEmailTypeString(string resourceKey) {
            return GetString("EmailType", resourceKey);
        }

        public static String GetTypeSaleString(string resourceKey) {
            return GetString("TypeSale", resourceKey);
        }

        /// <summary>
        /// Splits, joins and falls back the same way as GetBusinessTypeStringMultiple, but reads
        /// the TypeSale class.
        /// </summary>
        public static String GetTypeSaleStringMultiple(string resourceKey) {
            String result = "";
            foreach (string x in resourceKey.Split(',')) {
                String temp = GetString("TypeSale", x);
                result += String.IsNullOrEmpty(result) ? temp : ", " + temp;
            }
            if (String.IsNullOrEmpty(result))
                result = resourceKey;

            return result;
        }

        /// <summary>
        /// ListingStatus
        /// </summary>
        public static String GetListingStatusString(string resourceKey) {
            return GetString("ListingStatus", resourceKey);
        }

        public static String GetAppointmentsViewString(string resourceKey) {
            return GetString("AppointmentsView", resourceKey);
        }

        public static String GetDefaultHTMLCategory(string resourceKey) {
            return GetString("DefaultHTMLCategory", resourceKey);
        }

        /// <summary>
        /// *GetString
        /// </summary>
        public static String GetString(string baseType, string resourceKey) {
            // A new factory and provider are created on every call; nothing is cached here.
            IResourceProvider provider = new syriVoResourceProviderFactory().CreateGlobalResourceProvider(baseType);

            // Any exception, including an InvalidCastException when the stored value is not a
            // string, is logged and the key is returned, so a failed lookup shows as the raw key.
            // A null from GetObject is returned unchanged.
            try {
                return (string)provider.GetObject(resourceKey, Thread.CurrentThread.CurrentUICulture);
            } catch (Exception exc) {
                ObjectDumper.Error(exc);
                return resourceKey;
            }
        }

        /// <summary>
        /// Uses T's namespace-qualified name as the resource class, so a type N.Foo reads from
        /// class "N.Foo".
        /// </summary>
        public static String GetString<T>(string resourceKey) {
            return GetString(typeof(T).FullName, resourceKey);
        }
    }
}
