using System;
using System.Globalization;

namespace ralmeVio.Web.Core
{
    public static class Converter
    {
        /// <summary>
        /// Reads text as T: strings as they are; bool, numbers and dates in the current culture;
        /// Guid; enums by name or number, any case; the nullable forms of those. Empty or
        /// unreadable text gives default(T).
        /// </summary>
        public static T ConvertData<T>(string value)
        {
            if (typeof(T) == typeof(string))
                return (T)(object)value;
            if (string.IsNullOrEmpty(value))
                return default(T);
            var type = Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T);
            try
            {
                if (type.IsEnum)
                    return (T)Enum.Parse(type, value, true);
                if (type == typeof(Guid))
                    return (T)(object)new Guid(value);
                return (T)System.Convert.ChangeType(value, type, CultureInfo.CurrentCulture);
            }
            catch (Exception ex) when (ex is FormatException || ex is OverflowException || ex is ArgumentException || ex is InvalidCastException)
            {
                return default(T);
            }
        }
    }
}
