/*
 * Resolves, for one data root, the path of each catalog's search table file, choosing a language
 * with fallbacks. TryGetSearchTablePaths asks the directory locator for catalog subfolders. For
 * each one it reads an optional numeric data version, loads the database info from the versioned
 * subfolder, and calls TryGetSearchTablePath. That method tries BuildPathToSearchTableFile with
 * the requested language, then the English and neutral constants. When no catalog subfolders
 * exist, the root itself is treated as a single catalog. GetSearchTablePaths wraps this and turns
 * any missing table into an exception.
 */
using Dial.PlugIns.Backend.DatabaseInfoReader;
using Dial.PlugIns.Models.Enums;
using System;
using System.Collections.Generic;
using System.IO.Abstractions;
using System.Linq;

namespace Dial.PlugIns.Backend.PathFinding
{
    public class SearchTableLocator : ISearchTableLocator
    {
        private const int DataVersionNotApplicable = 0; //don't change this. this "magic number" is the guard to read files from data directory and not build folder.
        private const int DataVersionNotRead = -1;
        private const int EnglishLcid = 2057;
        private const int NeutralLcid = 0;
        private const int DefaultLanguageIndex = 0;
        /// <summary>
        /// Written by GetDataVersionFromFile through int.TryParse, so it holds the last parsed
        /// value, or 0 after a failed parse.
        /// </summary>
        private int _dataVersion;

        private readonly IDataDirectoryLocator _directoryLocator;
        private readonly IFileSystem _fileSystem;

        /// <summary>
        /// Initializes a new instance of the <see cref="SearchTableLocator"/> class.
        /// </summary>
        public SearchTableLocator()
        {
            _fileSystem = new FileSystem();
            _directoryLocator = new RegionalizedDataDirectoryLocator(_fileSystem);
            _dataVersion = DataVersionNotRead;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SearchTableLocator"/> class.
        /// </summary>
        public SearchTableLocator(IDataDirectoryLocator directoryLocator, IFileSystem fileSystem)
        {
            _directoryLocator = directoryLocator;
            _fileSystem = fileSystem;
        }

        public Dictionary<string, string> GetSearchTablePaths(string rootPath, int lcid, SearchTableFileFormats fileFormat)
        {
            Dictionary<string, string> pathsPerDatabase;
            bool allSearchTablesFound = TryGetSearchTablePaths(rootPath, lcid, out pathsPerDatabase, fileFormat);

            if (!allSearchTablesFound)
            {
                // A single catalog without any of the three language variants of its search table
                // fails the whole lookup.
                throw new System.IO.FileNotFoundException();
            }

            // Returns a new dictionary filled in ascending order of database label.
            return (from p in pathsPerDatabase
                    orderby p.Key
                    select p).ToDictionary(p => p.Key, p => p.Value);
        }

        public bool TryGetSearchTablePaths(string rootPath, int lcid, out Dictionary<string, string> pathsPerDatabase, SearchTableFileFormats fileFormat)
        {
            if (string.IsNullOrWhiteSpace(rootPath))
            {
                throw new ArgumentException("rootPath ist not allowed to be null or empty");
            }
            // Created before any lookup, so when a later catalog fails and false is returned, the
            // out dictionary still holds the entries added for earlier catalogs.
            pathsPerDatabase = new Dictionary<string, string>();

            var directories = _directoryLocator.GetDirectories(rootPath);
            if (directories.Any())
            {
                foreach (IDirectoryInfo catalogDirectory in directories)
                {
                    var dataVersion = GetDataVersionFromFile(catalogDirectory.FullName);
                    var newCatalogDirectory = catalogDirectory;
                    // A version of 0 means there is no version subfolder, so the info is read from
                    // the catalog folder itself. Otherwise it is read from a subfolder named by
                    // the number; for example, version 5 reads CatalogA/5.
                    if (dataVersion != DataVersionNotApplicable)
                    {
                        newCatalogDirectory = _fileSystem.DirectoryInfo.FromDirectoryName(_fileSystem.Path.Combine(catalogDirectory.FullName, dataVersion.ToString()));
                    }
                    var infoReader = new DatabaseInfoReader.DatabaseInfoReader();
                    var info = infoReader.ReadDatabaseinfo(newCatalogDirectory);

                    string path;
                    // The table path is built from the root and the info's internal name, not from
                    // the folder name the locator returned.
                    if (!TryGetSearchTablePath(rootPath, info.InternalName, dataVersion, lcid, out path, fileFormat))
                    {
                        return false;
                    }

                    // Falls back to the label stored under key 0 when the requested language has
                    // none. If neither key exists, the dictionary indexer throws
                    // KeyNotFoundException.
                    string databaseLabel = info.DatabaseLabel.ContainsKey(lcid) ? info.DatabaseLabel[lcid] : info.DatabaseLabel[DefaultLanguageIndex];
                    if (!pathsPerDatabase.ContainsKey(databaseLabel))
                    {
                        pathsPerDatabase.Add(databaseLabel, path);
                    }
                    else //non-unique database labels are acceptable but hard to select by user => add internal name for guidance
                    {
                        // If the suffixed key is also taken, for example by two catalogs sharing
                        // both label and internal name, Dictionary.Add throws ArgumentException.
                        pathsPerDatabase.Add(databaseLabel + " [" + info.InternalName + "]", path);
                    }
                }
            }
            else //data root is the catalog directory
            {
                var dataVersion = GetDataVersionFromFile(rootPath);
                string path;

                // Without catalog subfolders, the internal name is empty and the result is stored
                // under an empty label.
                if (!TryGetSearchTablePath(rootPath, string.Empty, dataVersion, lcid, out path, fileFormat))
                {
                    return false;
                }

                pathsPerDatabase.Add(string.Empty, path);
            }

            return true;
        }

        internal bool TryGetSearchTablePath(string rootPath, string databaseLabel, int dataVersion, int lcid, out string output, SearchTableFileFormats fileFormat)
        {
            string filePath = string.Empty;
            output = string.Empty;
            //If the language is not available in data, English and then the neutral language are tried.
            filePath = BuildPathToSearchTableFile(rootPath, databaseLabel, dataVersion, lcid, fileFormat);
            // For example, with lcid 1031 and ZIP this checks SearchTable(1031).zip, then
            // SearchTable(2057).zip, then SearchTable(0).zip. The first one that exists is
            // returned.
            if (!_fileSystem.File.Exists(filePath))
            {
                filePath = BuildPathToSearchTableFile(rootPath, databaseLabel, dataVersion, EnglishLcid, fileFormat);
                if (!_fileSystem.File.Exists(filePath))
                {
                    filePath = BuildPathToSearchTableFile(rootPath, databaseLabel, dataVersion, NeutralLcid, fileFormat);
                    if (!_fileSystem.File.Exists(filePath))
                    {
                        return false;
                    }
                }
            }
            output = filePath;
            return true;
        }

        public int GetDataVersionFromFile(string dataPath)
        {
            // Looks for the data version file directly in dataPath, and its whole text must parse
            // as an integer. A missing file, unparsable text or a stored 0 all give 0, which
            // callers treat as unversioned.
            var filename = _fileSystem.Path.Combine(dataPath, SearchTableLocatorConstants.DataVersionFileName);

            if (_fileSystem.File.Exists(filename) && int.TryParse(_fileSystem.File.ReadAllText(filename), out _dataVersion))
            {
                return _dataVersion;
            }

            return DataVersionNotApplicable;
        }

        internal string BuildPathToSearchTableFile(string rootPath, string dataBaseLabel, int dataVersion, int lcid, SearchTableFileFormats fileFormat)
        {
            string version = dataVersion.ToString();
            // Version 0 contributes an empty segment instead of a folder named 0, keeping
            // unversioned tables beside the database folder.
            if (dataVersion == DataVersionNotApplicable)
            {
                version = string.Empty;
            }

            string extension = string.Empty;
            // Formats other than ZIP and CSV get no extension, so the file name is just
            // SearchTable followed by the language id in parentheses.
            switch (fileFormat)
            {
                case SearchTableFileFormats.ZIP:
                    extension = ".zip";
                    break;
                case SearchTableFileFormats.CSV:
                    extension = ".csv";
                    break;
                default:
                    break;
            }

            // The pattern's {0} becomes the language id; for example, lcid 2057 with CSV gives
            // SearchTable(2057).csv.
            string searchTable = string.Format(SearchTableLocatorConstants.SearchTableNamePattern + extension, lcid);

            return _fileSystem.Path.Combine(rootPath, dataBaseLabel, version, searchTable);
        }
    }

    /// <summary>
    /// DataVersionFileName and DatabaseFileName are also used by RegionalizedDataDirectoryLocator
    /// to recognise catalog folders.
    /// </summary>
    internal class SearchTableLocatorConstants
    {
        public const string DefaultDatabaseLabel = "";
        public const string DataVersionFileName = "DataVersion";
        public const string SearchTableNamePattern = "SearchTable({0})";
        public const string DatabaseFileName = "Catalogue.dxb";
    }
}
