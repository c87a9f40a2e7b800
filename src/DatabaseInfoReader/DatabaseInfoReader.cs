/*
 * Loads DatabaseInfo.xml from a catalogue folder through that folder's System.IO.Abstractions file
 * system. It maps the InternalName attribute, and the DatabaseLabel texts keyed by their Lcid,
 * into a DatabaseInfo.
 */
using System.IO.Abstractions;
using System.Linq;
using System.Xml.Linq;

namespace Dial.PlugIns.Backend.DatabaseInfoReader
{
    /// <summary>
    /// Reads the database info file of a catalogue folder, e.g.
    /// &lt;DatabaseInfo InternalName="CAT_A"&gt;&lt;DatabaseLabel Lcid="0"&gt;Indoor&lt;/DatabaseLabel&gt;&lt;/DatabaseInfo&gt;.
    /// </summary>
    public class DatabaseInfoReader
    {
        public const string DatabaseInfoFileName = "DatabaseInfo.xml";

        public DatabaseInfo ReadDatabaseinfo(IDirectoryInfo directory)
        {
            var fileSystem = directory.FileSystem;
            // A missing file throws from ReadAllText, and malformed XML throws XmlException from
            // XElement.Parse.
            var root = XElement.Parse(fileSystem.File.ReadAllText(fileSystem.Path.Combine(directory.FullName, DatabaseInfoFileName)));

            return new DatabaseInfo()
            {
                InternalName = (string)root.Attribute("InternalName"),
                DatabaseLabel = root.Elements("DatabaseLabel").ToDictionary(l => (int)l.Attribute("Lcid"), l => l.Value)
            };
        }
    }
}
