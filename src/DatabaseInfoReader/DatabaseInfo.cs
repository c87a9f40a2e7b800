using System.Collections.Generic;

namespace Dial.PlugIns.Backend.DatabaseInfoReader
{
    /// <summary>
    /// A catalogue's internal name and its display label per LCID.
    /// </summary>
    public class DatabaseInfo
    {
        public string InternalName { get; set; }
        public Dictionary<int, string> DatabaseLabel { get; set; }
    }
}
