/*
 * Contract for listing the directories under a root path as abstracted directory objects.
 */
using System.Collections.Generic;
using System.IO.Abstractions;

namespace Dial.PlugIns.Backend.PathFinding
{
    public interface IDataDirectoryLocator
    {
        IEnumerable<IDirectoryInfo> GetDirectories(string rootPath);
    }
}
