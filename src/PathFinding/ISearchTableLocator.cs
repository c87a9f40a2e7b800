/*
 * Contract for finding search table paths by root path, locale ID and file format, and for reading
 * a file's data version.
 */
using Dial.PlugIns.Models.Enums;
using System.Collections.Generic;

namespace Dial.PlugIns.Backend.PathFinding
{
    public interface ISearchTableLocator
    {
        Dictionary<string, string> GetSearchTablePaths(string rootPath, int lcid, SearchTableFileFormats fileFormat);
        int GetDataVersionFromFile(string dataPath);
    }
}
