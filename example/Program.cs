/*
 * Runs each back-end job once on three hand-built articles and prints the results to the console.
 * Main lists the sort choices, picks the power-descending one, sorts the articles with it and
 * turns each one into a result-list row. It then prints the details of the first article, the
 * distinct search values and ranges gathered over all three, and the names that pass a sample
 * search. Only when a data root path is passed does it read the file system, through
 * PrintSearchTables. CreateArticle fills just the fields these jobs read and gives every other
 * field a fixed value.
 */
using System;
using System.Collections.Generic;
using Dial.PlugIns.Backend.ArticleDetails;
using Dial.PlugIns.Backend.ArticleSearch;
using Dial.PlugIns.Backend.ArticleSearch.Queries;
using Dial.PlugIns.Backend.PathFinding;
using Dial.PlugIns.Backend.ResultList;
using Dial.PlugIns.Models.Enums;
using Dial.PlugIns.Models.Filter;
using Dial.PlugInComponents.Model;

namespace Dial.PlugIns.Backend.Example
{
    /// <summary>
    /// Does the host's part: builds a few articles and calls each job of the back end.
    /// Usage: [data root path [LCID]]
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            var articles = new List<Article>()
            {
                CreateArticle("Downlight", "DL-100", 12, 1000, "3000", "Recessed", "Round", "GU10", "EU"),
                CreateArticle("Panel", "PN-600", 30, 3600, "4000", "Surface", "Square", "LED", "EU"),
                CreateArticle("Spot", "SP-20", 7.5, 450, "2700", "Track", "Round", "GU10", "US")
            };

            Console.WriteLine("Sort choices:");
            var sortOrder = new ArticleSortOrder().SortOrder;
            sortOrder.ForEach(s => Console.WriteLine("  " + s.DisplayText));

            // Find gives null when no choice matches, so the next line depends on the sort choices
            // including power descending; ResultListTests checks that they do.
            var sortDefinition = sortOrder.Find(s => s.SortValue == SortValue.Power && s.Order == SortOrder.Descending);
            Console.WriteLine("Rows sorted by " + sortDefinition.DisplayText + ":");
            var converter = new ArticleToResultListArticleConverter();
            // With powers 12, 30 and 7.5 W, the rows print in the order Panel, Downlight, Spot.
            foreach (var article in new ArticleSorter().SortArticles(articles, sortDefinition))
            {
                var row = converter.ConvertArticle(article);
                Console.WriteLine($"  {row.ArticleName} | {row.ArticleNumber} | {row.Power} | {row.Flux} | {row.Cct} | {row.Efficacy} | {row.Dimensions}");
            }

            Console.WriteLine("Details of " + articles[0].Name + ":");
            // The two strings are display labels. The tests show that the first labels the element
            // names of Group1 and the second those of Group2, and that an empty group gives no
            // line, so no Application line appears here.
            foreach (var detail in new ArticleDetailsGenerator().GetArticleDetails(articles[0], "Family", "Application"))
            {
                Console.WriteLine($"  {detail.Key}: {detail.Value}");
            }

            var possibilities = new ProductInformationProvider().GetProductInformation(articles);
            Console.WriteLine("Search possibilities:");
            Console.WriteLine("  Regions: " + string.Join(", ", possibilities.Regions));
            Console.WriteLine("  Product types: " + string.Join(", ", possibilities.ProductTypes));
            Console.WriteLine("  Mounting types: " + string.Join(", ", possibilities.MountingTypes));
            Console.WriteLine("  Light distribution types: " + string.Join(", ", possibilities.LumDistTypes));
            Console.WriteLine("  Shapes: " + string.Join(", ", possibilities.Shapes));
            Console.WriteLine("  Sockets: " + string.Join(", ", possibilities.Sockets));
            // The ranges are the minimum and maximum over all articles: 450 - 3600 for flux and
            // 7.5 - 30 for power.
            Console.WriteLine($"  Total flux: {possibilities.TotalFlux.Min} - {possibilities.TotalFlux.Max}");
            Console.WriteLine($"  Total power: {possibilities.TotalPower.Min} - {possibilities.TotalPower.Max}");

            // Max is left unset, and ArticleSearchTests shows that an unset bound or field filters
            // nothing. Traced: Downlight is EU, Round and 12 W, so it is kept; Panel is Square and
            // Spot is US, so only "Downlight" prints.
            var selection = new SearchSelection()
            {
                Region = "EU",
                Shapes = new List<string>() { "Round" },
                TotalPower = new Range<double>() { Min = 10 }
            };
            Console.WriteLine("Search for region EU, round shape and at least 10 W:");
            new ArticleSearcher().Search(articles, selection).ForEach(a => Console.WriteLine("  " + a.Name));

            if (args.Length > 0)
            {
                // int.Parse runs outside the try below, so a second argument that is not a number
                // throws FormatException here. 2057 is the LCID the locator tests fall back to
                // when the asked-for language has no table.
                PrintSearchTables(args[0], args.Length > 1 ? int.Parse(args[1]) : 2057);
            }
        }

        private static void PrintSearchTables(string rootPath, int lcid)
        {
            var locator = new SearchTableLocator();
            // The locator tests show a FileNotFoundException when a catalogue has no table in any
            // language; it is printed here instead of ending the program.
            try
            {
                Console.WriteLine($"Search tables in {rootPath} for LCID {lcid}:");
                foreach (var path in locator.GetSearchTablePaths(rootPath, lcid, SearchTableFileFormats.ZIP))
                {
                    Console.WriteLine($"  '{path.Key}': {path.Value}");
                }
            }
            catch (Exception exception)
            {
                Console.WriteLine("  Error: " + exception.Message);
            }

            // This call is outside the try, but the locator tests show it gives 0 for a missing or
            // non-numeric DataVersion file instead of throwing.
            Console.WriteLine("Data version: " + locator.GetDataVersionFromFile(rootPath));
        }

        /// <summary>
        /// The same Lamp object is put both in Lamps and in the single Equipment. The details tests
        /// take the rendering index, lamp type and socket from Lamps and the colour temperature
        /// from the equipment's lamps.
        /// </summary>
        private static Article CreateArticle(string name, string number, double power, double flux, string cct, string mountingType, string shape, string socket, string region)
        {
            var lamp = new Lamp() { ColorIndex = 80, DCLampType = "LED", Socket = socket, ColorTemperature = cct };
            var article = new Article()
            {
                Name = name,
                Number = number,
                Power = power,
                Flux = flux,
                TotalFlux = flux,
                Height = 0.1,
                Length = 0.6,
                Width = 0.3,
                Weight = 1.5,
                NominalVoltage = "230V",
                MountingTypes = new List<MountingTypeInfo>() { new MountingTypeInfo() { MountingType = mountingType } },
                DCShape = new List<DescriptiveValue>() { new DescriptiveValue() { Value = shape } },
                DCProtection = new List<DescriptiveValue>() { new DescriptiveValue() { Value = "IP44" } },
                Lamps = new List<Lamp>() { lamp },
                Equipments = new List<Equipment>() { new Equipment() { Lamps = new List<Lamp>() { lamp } } },
                Leos = new List<Leo>() { new Leo() { IsEmergency = false } },
                LumDistType = new List<string>() { "Direct" },
                ProductTypeName = new List<string>() { "Luminaire" },
                Regions = new List<Region>() { new Region() { Name = region } }
            };
            // Both group keys are added to match the tests' articles, which have Group1 and Group2
            // for the two detail labels, even though Group2 stays empty.
            article.Groups.Add("Group1", new ArticleGroup());
            article.Groups.Add("Group2", new ArticleGroup());
            article.Groups["Group1"].Elements.Add("1", new GroupElement() { Name = name + " family" });
            return article;
        }
    }
}
