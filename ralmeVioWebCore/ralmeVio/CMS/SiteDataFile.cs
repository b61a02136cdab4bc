using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Web.Hosting;
using System.Xml.Linq;

namespace ralmeVio.CMS
{
    /// <summary>
    /// The store behind the entities: one XML data file whose virtual path the appSetting
    /// "DataFileLocation" gives. Each path is loaded once and kept; rows are read as copies taken
    /// under the lock, and appended rows are saved back to the file at once.
    /// </summary>
    internal static class SiteDataFile
    {
        private static readonly Dictionary<string, XDocument> Documents = new Dictionary<string, XDocument>();
        private static readonly object Sync = new object();

        private static string FilePath
        {
            get
            {
                var location = ConfigurationManager.AppSettings["DataFileLocation"];
                return HostingEnvironment.IsHosted ? HostingEnvironment.MapPath(location) : location;
            }
        }

        private static XDocument Document(string path)
        {
            XDocument document;
            if (!Documents.TryGetValue(path, out document))
            {
                document = XDocument.Load(path);
                Documents.Add(path, document);
            }
            return document;
        }

        /// <summary>
        /// The rows of one kind (elements of that name under the root), in file order.
        /// </summary>
        internal static List<XElement> Rows(string name)
        {
            lock (Sync)
            {
                return Document(FilePath).Root.Elements(name).Select(e => new XElement(e)).ToList();
            }
        }

        /// <summary>
        /// The first row of that kind that matches; when none does, the row made from the rows of
        /// its kind (so it can take the next id) is added and the file saved.
        /// </summary>
        internal static XElement FindOrAppend(string name, Func<XElement, bool> match, Func<List<XElement>, XElement> newRow)
        {
            lock (Sync)
            {
                var path = FilePath;
                var document = Document(path);
                var rows = document.Root.Elements(name).ToList();
                var row = rows.FirstOrDefault(match);
                if (row == null)
                {
                    row = newRow(rows);
                    document.Root.Add(row);
                    document.Save(path);
                }
                return new XElement(row);
            }
        }
    }
}
