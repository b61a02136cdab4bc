using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Resources;
using System.Threading;
using System.Web.Compilation;
using System.Xml.Linq;
using ralmeVio.CMS;

namespace ralmeVio.eResourceManager
{
    /// <summary>
    /// The localised strings of one class key for the current site ("Resource" rows: SiteId,
    /// ClassKey, Key, Culture, Value; Culture "" is the neutral one).
    /// </summary>
    public class ResourceProvider : IResourceProvider
    {
        /// <summary>
        /// The site whose resources are read (set by the URL rewriter).
        /// </summary>
        public static int SiteId { get; set; }

        private readonly string classKey;

        public ResourceProvider(string classKey)
        {
            this.classKey = classKey;
        }

        private List<XElement> Rows()
        {
            var siteId = SiteId;
            return SiteDataFile.Rows("Resource")
                .Where(r => (int)r.Attribute("SiteId") == siteId && (string)r.Attribute("ClassKey") == classKey)
                .ToList();
        }

        /// <summary>
        /// The value in the culture asked for (the current UI culture when null), else in its
        /// parent cultures, else the neutral one; throws KeyNotFoundException when there is none.
        /// </summary>
        public object GetObject(string resourceKey, CultureInfo culture)
        {
            var rows = Rows().Where(r => (string)r.Attribute("Key") == resourceKey).ToList();
            for (var c = culture ?? Thread.CurrentThread.CurrentUICulture; ; c = c.Parent)
            {
                var row = rows.FirstOrDefault(r => ((string)r.Attribute("Culture") ?? "") == c.Name);
                if (row != null)
                    return (string)row.Attribute("Value");
                if (c.Name == CultureInfo.InvariantCulture.Name)
                    throw new KeyNotFoundException(string.Format("No resource {0} in {1} for site {2}.", resourceKey, classKey, SiteId));
            }
        }

        /// <summary>
        /// The neutral values of this class key.
        /// </summary>
        public IResourceReader ResourceReader
        {
            get
            {
                var values = new Hashtable();
                foreach (var row in Rows().Where(r => ((string)r.Attribute("Culture") ?? "") == ""))
                    values[(string)row.Attribute("Key")] = (string)row.Attribute("Value");
                return new NeutralReader(values);
            }
        }

        private class NeutralReader : IResourceReader
        {
            private readonly Hashtable values;

            public NeutralReader(Hashtable values)
            {
                this.values = values;
            }

            public IDictionaryEnumerator GetEnumerator()
            {
                return values.GetEnumerator();
            }

            IEnumerator IEnumerable.GetEnumerator()
            {
                return GetEnumerator();
            }

            public void Close()
            {
            }

            public void Dispose()
            {
            }
        }
    }
}
