/*
 * Builds small data-root trees under a fresh temp folder and checks the search-table locator
 * against them. It covers which folders count as catalogues, how a table's language is chosen, how
 * labels become dictionary keys and how the data version is read. The helpers write
 * DatabaseInfo.xml in the shape DatabaseInfoReader parses. An offline catalogue also gets a
 * Catalogue.dxb file, while an online one gets a DataVersion file with its info in the version
 * subfolder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Dial.PlugIns.Backend.PathFinding;
using Dial.PlugIns.Models.Enums;
using Xunit;

namespace Dial.PlugIns.Backend.Tests
{
    /// <summary>
    /// Runs the locator on the real file system, in a data root made under the temp folder.
    /// </summary>
    public class SearchTableLocatorTests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new instance for each test, so each test gets its own random root;
        /// WriteFile creates the folder on its first call.
        /// </summary>
        private readonly string _root = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        public void Dispose()
        {
            // Deletes the whole tree recursively after each test.
            Directory.Delete(_root, true);
        }

        [Fact]
        public void GetSearchTablePaths_FindsTheTableOfEachCatalogueUnderItsLabel()
        {
            // The label for LCID 1031 is chosen over the neutral one, so the key is "Innen". The
            // table is looked up in a folder named after the internal name, not in "indoor".
            WriteOfflineCatalogue("indoor", "CAT_A", "<DatabaseLabel Lcid=\"0\">Indoor</DatabaseLabel><DatabaseLabel Lcid=\"1031\">Innen</DatabaseLabel>");
            var tableA = WriteFile("CAT_A/SearchTable(1031).csv");
            // An online catalogue's DatabaseInfo is in the subfolder named by its DataVersion, and
            // its table is in CAT_B/7.
            WriteFile("online/DataVersion", "7\n");
            WriteDatabaseInfo("online/7", "CAT_B", "<DatabaseLabel Lcid=\"0\">Outdoor</DatabaseLabel>");
            var tableB = WriteFile("CAT_B/7/SearchTable(1031).csv");
            // The .zip is ignored because CSV is requested.
            WriteFile("CAT_B/7/SearchTable(1031).zip");
            WriteFile("other/readme.txt");
            // A folder with an info file but neither Catalogue.dxb nor DataVersion gives no entry,
            // and neither does a folder with no info file.
            WriteDatabaseInfo("incomplete", "CAT_C", "<DatabaseLabel Lcid=\"0\">Incomplete</DatabaseLabel>");

            var paths = new SearchTableLocator().GetSearchTablePaths(_root, 1031, SearchTableFileFormats.CSV);

            // CAT_B has no label for 1031, so its Lcid 0 label "Outdoor" is used.
            Assert.Equal(new Dictionary<string, string>() { { "Innen", tableA }, { "Outdoor", tableB } }, paths);
        }

        [Fact]
        public void GetDataVersionFromFile_ReadsTheNumberOrGivesZero()
        {
            // A trailing line break is allowed, while text that is not a number or a missing file
            // gives 0.
            WriteFile("DataVersion", "7\r\n");
            WriteFile("bad/DataVersion", "seven");

            var locator = new SearchTableLocator();

            Assert.Equal(7, locator.GetDataVersionFromFile(_root));
            Assert.Equal(0, locator.GetDataVersionFromFile(Path.Combine(_root, "bad")));
            Assert.Equal(0, locator.GetDataVersionFromFile(Path.Combine(_root, "missing")));
        }

        [Theory]
        [InlineData("SearchTable(1031).zip SearchTable(2057).zip SearchTable(0).zip", "SearchTable(1031).zip")]
        [InlineData("SearchTable(2057).zip SearchTable(0).zip", "SearchTable(2057).zip")]
        [InlineData("SearchTable(0).zip SearchTable(1036).zip", "SearchTable(0).zip")]
        public void GetSearchTablePaths_FallsBackToEnglishThenNeutral(string files, string expected)
        {
            WriteOfflineCatalogue("indoor", "CAT_A", "<DatabaseLabel Lcid=\"0\">Indoor</DatabaseLabel>");
            foreach (var file in files.Split(' '))
            {
                WriteFile("CAT_A/" + file);
            }

            var paths = new SearchTableLocator().GetSearchTablePaths(_root, 1031, SearchTableFileFormats.ZIP);

            Assert.Equal(Path.Combine(_root, "CAT_A", expected), paths["Indoor"]);
        }

        [Fact]
        public void GetSearchTablePaths_AddsTheInternalNameToARepeatedLabel()
        {
            // Both catalogues have the label "Indoor", so one key is expected to get the internal
            // name appended in brackets.
            WriteOfflineCatalogue("a", "CAT_A", "<DatabaseLabel Lcid=\"0\">Indoor</DatabaseLabel>");
            WriteOfflineCatalogue("b", "CAT_B", "<DatabaseLabel Lcid=\"0\">Indoor</DatabaseLabel>");
            WriteFile("CAT_A/SearchTable(0).zip");
            WriteFile("CAT_B/SearchTable(0).zip");

            var paths = new SearchTableLocator().GetSearchTablePaths(_root, 1031, SearchTableFileFormats.ZIP);

            // The test does not fix which of the two keeps the plain label.
            Assert.Equal(2, paths.Count);
            Assert.Contains("Indoor", paths.Keys);
            Assert.Contains(paths, p => p.Key == "Indoor [" + Path.GetFileName(Path.GetDirectoryName(p.Value)) + "]");
        }

        [Fact]
        public void GetSearchTablePaths_TakesARootWithoutCataloguesAsTheOnlyCatalogue()
        {
            // The root has a DataVersion but no catalogue folders, so it becomes the single entry
            // under an empty key, with its table in the version folder. It has no 1031 table, so
            // 2057 is used.
            WriteFile("DataVersion", "3");
            var table = WriteFile("3/SearchTable(2057).zip");

            var paths = new SearchTableLocator().GetSearchTablePaths(_root, 1031, SearchTableFileFormats.ZIP);

            Assert.Equal(new Dictionary<string, string>() { { string.Empty, table } }, paths);
        }

        [Fact]
        public void GetSearchTablePaths_ThrowsWhenACatalogueHasNoTableInAnyLanguage()
        {
            WriteOfflineCatalogue("a", "CAT_A", "<DatabaseLabel Lcid=\"0\">Indoor</DatabaseLabel>");
            WriteOfflineCatalogue("b", "CAT_B", "<DatabaseLabel Lcid=\"0\">Outdoor</DatabaseLabel>");
            WriteFile("CAT_A/SearchTable(0).zip");
            // CAT_B has only a 1036 table, and the whole call throws even though CAT_A has a
            // table.
            WriteFile("CAT_B/SearchTable(1036).zip");

            Assert.Throws<FileNotFoundException>(() => new SearchTableLocator().GetSearchTablePaths(_root, 1031, SearchTableFileFormats.ZIP));
        }

        private void WriteOfflineCatalogue(string folder, string internalName, string labels)
        {
            WriteDatabaseInfo(folder, internalName, labels);
            WriteFile(folder + "/Catalogue.dxb");
        }

        private void WriteDatabaseInfo(string folder, string internalName, string labels)
        {
            WriteFile(folder + "/DatabaseInfo.xml", $"<?xml version=\"1.0\" encoding=\"utf-8\"?><DatabaseInfo InternalName=\"{internalName}\">{labels}</DatabaseInfo>");
        }

        private string WriteFile(string relativePath, string content = "")
        {
            var path = Path.Combine(_root, relativePath);
            // CreateDirectory makes every missing folder on the path, including the root itself.
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, content);
            return path;
        }
    }
}
