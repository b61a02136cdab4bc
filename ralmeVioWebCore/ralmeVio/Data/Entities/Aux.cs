using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using ralmeVio.CMS;

namespace ralmeVio.Data.Entities
{
    /// <summary>
    /// Lookup values of a site by aux type ("Aux" rows: Type, SiteId, Value as stored, SeoValue as
    /// written in SEO URLs), e.g. the cities of type 1.
    /// </summary>
    public class Aux
    {
        private static List<KeyValuePair<string, string>> Values(int siteId, int auxType)
        {
            return SiteDataFile.Rows("Aux")
                .Where(row => (int)row.Attribute("SiteId") == siteId && (int)row.Attribute("Type") == auxType)
                .Select(row => new KeyValuePair<string, string>((string)row.Attribute("Value"), (string)row.Attribute("SeoValue")))
                .ToList();
        }

        /// <summary>
        /// A pattern matching exactly one of the values, in the stored or the SEO form (any case);
        /// it matches nothing when the type has no values.
        /// </summary>
        public static string RewriteExpressionFromAux(int siteId, int auxType)
        {
            var forms = Values(siteId, auxType).SelectMany(v => new[] { v.Key, v.Value }).Distinct().Select(Regex.Escape).ToList();
            return forms.Count == 0 ? "(?!)" : "^(?:" + string.Join("|", forms) + ")$";
        }

        /// <summary>
        /// Stored value, lower case, to its SEO form.
        /// </summary>
        public static Dictionary<string, string> RewriteDictionaryFromAux(int auxType, int siteId)
        {
            var result = new Dictionary<string, string>();
            foreach (var pair in Values(siteId, auxType))
            {
                if (!result.ContainsKey(pair.Key.ToLower()))
                    result.Add(pair.Key.ToLower(), pair.Value);
            }
            return result;
        }

        /// <summary>
        /// SEO form, lower case, to the stored value.
        /// </summary>
        public static Dictionary<string, string> DecodeDictionaryFromAux(int auxType, int siteId)
        {
            var result = new Dictionary<string, string>();
            foreach (var pair in Values(siteId, auxType))
            {
                if (!result.ContainsKey(pair.Value.ToLower()))
                    result.Add(pair.Value.ToLower(), pair.Key);
            }
            return result;
        }
    }
}
