/*
 * Picks out which immediate subdirectories of a root folder hold catalog data. GetDirectories
 * walks each child folder once and hands it, with the shared result list, to
 * AddDirectoryIfContainsDataForCatalogue, which inspects only the files directly in that folder
 * and appends the folder when either file test passes. A folder counts if it holds the data
 * version file, or if it holds both the database info file and the database file. All tests
 * compare whole file names with string equality, so they are exact and case-sensitive.
 */
using System.Collections.Generic;
using System.IO.Abstractions;
using System.Linq;
using Dial.PlugIns.Backend.DatabaseInfoReader;

namespace Dial.PlugIns.Backend.PathFinding
{
    /// <summary>
    /// This class can be used to identify subdirectories in catalog environment directories
    /// </summary>
    internal sealed class RegionalizedDataDirectoryLocator : IDataDirectoryLocator
    {
        private readonly IFileSystem _fileSystem;

        /// <summary>
        /// Initializes a new instance of the <see cref="RegionalizedDataDirectoryLocator"/> class with a file system binding object.
        /// </summary>
        public RegionalizedDataDirectoryLocator(IFileSystem fileSystem)
        {
            _fileSystem = fileSystem;
        }

        /// <summary>
        /// Gets catalog directory names
        /// </summary>
        public IEnumerable<IDirectoryInfo> GetDirectories(string rootPath)
        {
            var rootDir = _fileSystem.DirectoryInfo.FromDirectoryName(rootPath);
            var databaseDirectories = new List<IDirectoryInfo>();

            // Only one level is scanned: folders nested below each child are not visited. A root
            // with no qualifying children yields an empty list, not null.
            foreach (var subDirectory in rootDir.GetDirectories())
            {
                databaseDirectories = AddDirectoryIfContainsDataForCatalogue(subDirectory, databaseDirectories);
            }

            return databaseDirectories;
        }

        /// <summary>
        /// Appends to and returns the same list instance it was given, so the reassignment in
        /// GetDirectories keeps pointing at one list.
        /// </summary>
        private List<IDirectoryInfo> AddDirectoryIfContainsDataForCatalogue(IDirectoryInfo subDirectory, List<IDirectoryInfo> databaseDirectories)
        {
            var filesWithinSubDirectory = subDirectory.GetFiles();

            bool containsOnlineData = IsOnlineData(filesWithinSubDirectory);
            bool containsOfflineData = IsOfflineData(filesWithinSubDirectory);

            if (containsOfflineData || containsOnlineData)
            {
                databaseDirectories.Add(subDirectory);
            }
            return databaseDirectories;
        }

        private bool IsOnlineData(IFileInfo[] filesWithinSubDirectory)
        {
            return filesWithinSubDirectory.Any(IsDataVersionFile);
        }

        /// <summary>
        /// Both files are required; a folder holding only one of them is not accepted through this
        /// test.
        /// </summary>
        private bool IsOfflineData(IFileInfo[] filesWithinSubDirectory)
        {
            var databaseInfoFilePresent = filesWithinSubDirectory.Any(IsDatabaseInfoFile);
            var databaseFilePresent = filesWithinSubDirectory.Any(IsDatabaseFile);
            return databaseFilePresent && databaseInfoFilePresent;
        }

        private bool IsDataVersionFile(IFileInfo file)
        {
            return file.Name == SearchTableLocatorConstants.DataVersionFileName;
        }

        private bool IsDatabaseInfoFile(IFileInfo file)
        {
            return file.Name == DatabaseInfoReader.DatabaseInfoReader.DatabaseInfoFileName;
        }

        private bool IsDatabaseFile(IFileInfo file)
        {
            return file.Name == SearchTableLocatorConstants.DatabaseFileName;
        }
    }
}
