/*
 * Checks both search jobs against three fixed articles. The provider must offer each value found
 * across them once, plus the minimum and maximum of total flux and power. The searcher must keep
 * exactly the articles that every set filter accepts. The shared list includes a lamp with no
 * socket, an empty product type and a shape with no value, which the provider must leave out.
 * Results are compared as names joined by spaces, which also checks that input order is kept.
 */
using System.Collections.Generic;
using System.Linq;
using Dial.PlugIns.Backend.ArticleSearch;
using Dial.PlugIns.Backend.ArticleSearch.Queries;
using Dial.PlugIns.Models.Filter;
using Dial.PlugInComponents.Model;
using Xunit;

namespace Dial.PlugIns.Backend.Tests
{
    public class ArticleSearchTests
    {
        /// <summary>
        /// This list is shared by every test and only read, never changed.
        /// </summary>
        private static readonly List<Article> _articles = new List<Article>()
        {
            new Article()
            {
                Name = "Downlight", Regions = { new Region() { Name = "EU" } }, ProductTypeName = { "Downlight" },
                MountingTypes = { new MountingTypeInfo() { MountingType = "Recessed" } }, LumDistType = { "Direct" },
                DCShape = { new DescriptiveValue() { Value = "Round" } }, Lamps = { new Lamp() { Socket = "GU10" }, new Lamp() },
                TotalFlux = 1000, Power = 10
            },
            new Article()
            {
                Name = "Panel", Regions = { new Region() { Name = "EU" }, new Region() { Name = "US" } }, ProductTypeName = { "Panel" },
                MountingTypes = { new MountingTypeInfo() { MountingType = "Surface" }, new MountingTypeInfo() { MountingType = "Suspended" } },
                LumDistType = { "Direct", "Indirect" }, DCShape = { new DescriptiveValue() { Value = "Square" } },
                Lamps = { new Lamp() { Socket = "LED" } }, TotalFlux = 3600, Power = 30
            },
            new Article()
            {
                Name = "Spot", Regions = { new Region() { Name = "US" } }, ProductTypeName = { "Spot", "" },
                MountingTypes = { new MountingTypeInfo() { MountingType = "Track" } }, LumDistType = { "Asymmetric" },
                DCShape = { new DescriptiveValue() { Value = "Round" }, new DescriptiveValue() }, TotalFlux = 450, Power = 7.5
            }
        };

        public static TheoryData<SearchSelection, string> SingleFilterSelections => new TheoryData<SearchSelection, string>()
        {
            { new SearchSelection() { Region = "US" }, "Panel Spot" },
            { new SearchSelection() { ProductTypes = new List<string>() { "Spot" } }, "Spot" },
            { new SearchSelection() { MountingTypes = new List<string>() { "Suspended", "Track" } }, "Panel Spot" },
            { new SearchSelection() { LumDistTypes = new List<string>() { "Indirect" } }, "Panel" },
            { new SearchSelection() { Shapes = new List<string>() { "Round" } }, "Downlight Spot" },
            { new SearchSelection() { Sockets = new List<string>() { "GU10", "LED" } }, "Downlight Panel" },
            { new SearchSelection() { TotalFlux = new Range<double>() { Min = 450, Max = 1000 } }, "Downlight Spot" },
            { new SearchSelection() { TotalPower = new Range<double>() { Max = 10 } }, "Downlight Spot" },
            { new SearchSelection() { TotalPower = new Range<double>() { Min = 30 } }, "Panel" },
            { new SearchSelection() { TotalFlux = new Range<double>() }, "Downlight Panel Spot" },
            {
                new SearchSelection()
                {
                    // An empty region, lists holding only "" or null, and an empty list all count
                    // as unset, so all three articles are kept.
                    Region = "", ProductTypes = new List<string>() { "" }, MountingTypes = new List<string>() { "" },
                    LumDistTypes = new List<string>() { null }, Shapes = new List<string>(), Sockets = new List<string>() { "" }
                },
                "Downlight Panel Spot"
            }
        };

        [Fact]
        public void GetProductInformation_OffersEachValueOnceAndTheRanges()
        {
            var possibilities = new ProductInformationProvider().GetProductInformation(_articles);

            // Each set is sorted before comparing because a HashSet has no defined order.
            Assert.Equal(new[] { "EU", "US" }, possibilities.Regions.OrderBy(v => v));
            Assert.Equal(new[] { "Downlight", "Panel", "Spot" }, possibilities.ProductTypes.OrderBy(v => v));
            Assert.Equal(new[] { "Recessed", "Surface", "Suspended", "Track" }, possibilities.MountingTypes.OrderBy(v => v));
            Assert.Equal(new[] { "Asymmetric", "Direct", "Indirect" }, possibilities.LumDistTypes.OrderBy(v => v));
            Assert.Equal(new[] { "Round", "Square" }, possibilities.Shapes.OrderBy(v => v));
            Assert.Equal(new[] { "GU10", "LED" }, possibilities.Sockets.OrderBy(v => v));
            Assert.Equal((450d, 3600d), (possibilities.TotalFlux.Min, possibilities.TotalFlux.Max));
            Assert.Equal((7.5d, 30d), (possibilities.TotalPower.Min, possibilities.TotalPower.Max));
        }

        [Fact]
        public void Search_KeepsTheArticlesThatEveryFilterKeeps()
        {
            // Traced: EU keeps Downlight and Panel, both are Direct and both shapes are listed,
            // but Panel's 30 W is above Max 20, so only Downlight is left.
            var selection = new SearchSelection()
            {
                Region = "EU",
                LumDistTypes = new List<string>() { "Direct" },
                Shapes = new List<string>() { "Round", "Square" },
                TotalPower = new Range<double>() { Max = 20 }
            };

            Assert.Equal("Downlight", Search(selection));
        }

        [Theory]
        [MemberData(nameof(SingleFilterSelections))]
        public void Search_AppliesEachFilterOfTheSelection(SearchSelection selection, string expected)
        {
            Assert.Equal(expected, Search(selection));
        }

        private static string Search(SearchSelection selection)
        {
            return string.Join(" ", new ArticleSearcher().Search(_articles, selection).Select(a => a.Name));
        }
    }
}
