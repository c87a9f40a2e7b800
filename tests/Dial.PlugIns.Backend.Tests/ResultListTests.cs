/*
 * Checks the result-list pieces: the thirteen sort choices and their order, and the sorter on each
 * value in both directions. It also covers ties and unreadable colour temperatures, and the
 * converter that formats a row with units, a dash for zero values and one of three dimension
 * formats. CreateArticle sets SortNo for catalogue order and puts the colour temperature on an
 * equipment lamp, or adds no equipment when it is null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dial.PlugIns.Backend.ResultList;
using Dial.PlugIns.Models;
using Dial.PlugIns.Models.Enums;
using Dial.PlugInComponents.Model;
using Xunit;

namespace Dial.PlugIns.Backend.Tests
{
    public class ResultListTests
    {
        [Fact]
        public void SortOrder_OffersThirteenChoicesInDisplayOrder()
        {
            var choices = new ArticleSortOrder().SortOrder;

            // Catalogue order comes first and only descending. After it, each value comes
            // ascending and then descending.
            var expected = new List<(SortValue, SortOrder)>() { (SortValue.OrderBy, SortOrder.Descending) };
            foreach (var sortValue in new[] { SortValue.Name, SortValue.Article, SortValue.Power, SortValue.LuminousFlux, SortValue.ColourTemperature, SortValue.LuminousEfficacy })
            {
                expected.Add((sortValue, SortOrder.Ascending));
                expected.Add((sortValue, SortOrder.Descending));
            }
            Assert.Equal(expected, choices.Select(c => (c.SortValue, c.Order)));
            // All display texts must be distinct, so no two choices show the same text.
            Assert.Equal(13, choices.Select(c => c.DisplayText).Distinct().Count());
        }

        /// <summary>
        /// Traced for Power: Gamma 20, Alpha 10 and Beta 30 ascend as A, G, B. Efficacy is 75, 100
        /// and 20 lm/W, which gives B, G, A. Catalogue order uses SortNo 1, 3 and 2, which gives G,
        /// B, A.
        /// </summary>
        [Theory]
        [InlineData(SortValue.OrderBy, "GBA")]
        [InlineData(SortValue.Name, "ABG")]
        [InlineData(SortValue.Article, "GAB")]
        [InlineData(SortValue.Power, "AGB")]
        [InlineData(SortValue.LuminousFlux, "BAG")]
        [InlineData(SortValue.ColourTemperature, "GBA")]
        [InlineData(SortValue.LuminousEfficacy, "BGA")]
        public void SortArticles_OrdersByTheChosenValueBothWays(SortValue sortValue, string ascendingInitials)
        {
            var articles = new List<Article>()
            {
                CreateArticle("Gamma", "1", 20, 1500, "2700", 1),
                CreateArticle("Alpha", "2", 10, 1000, "4000", 3),
                CreateArticle("Beta", "3", 30, 600, "3000", 2)
            };

            Assert.Equal(ascendingInitials, SortInitials(articles, sortValue, SortOrder.Ascending));
            // Descending must be the exact reverse here only because these three articles have no
            // ties.
            Assert.Equal(new string(ascendingInitials.Reverse().ToArray()), SortInitials(articles, sortValue, SortOrder.Descending));
        }

        [Fact]
        public void SortArticles_KeepsStandardOrderingAmongTiesAndSortsUnreadableCctLowest()
        {
            // Power, flux, number and SortNo are the same for all three, so only the name is left
            // to break ties.
            var articles = new List<Article>()
            {
                CreateArticle("Gamma", "1", 10, 100, "3000", 0),
                CreateArticle("Beta", "1", 10, 100, null, 0),
                CreateArticle("Alpha", "1", 10, 100, "warm", 0)
            };

            // A null colour temperature (no equipment) and "warm" both sort lowest. They tie, and
            // the tie keeps name order A before B.
            Assert.Equal("ABG", SortInitials(articles, SortValue.ColourTemperature, SortOrder.Ascending));
            // In descending order Gamma moves first, but the tied pair stays A before B: ties keep
            // ascending name order in both directions.
            Assert.Equal("GAB", SortInitials(articles, SortValue.ColourTemperature, SortOrder.Descending));
        }

        [Fact]
        public void ConvertArticle_FormatsTheRowValues()
        {
            // Flux is passed as 0 while TotalFlux is 1000, so the row's flux and efficacy come
            // from TotalFlux: 1000 / 12.5 = 80 lm/W.
            var article = CreateArticle("Spot", "SP-1", 12.5, 0, "3000", 0);
            article.UpdateGuid = Guid.NewGuid();
            article.NodeId = 5;
            article.Picture = "spot.jpg";
            article.Ldc = "spot.ldt";
            article.TotalFlux = 1000;
            article.Height = 0.25;
            article.Diameter = 0.5;

            var row = new ArticleToResultListArticleConverter().ConvertArticle(article);

            Assert.Equal((article.UpdateGuid, 5, "spot.jpg", "spot.ldt", "Spot", "SP-1"), (row.UpdateGuid, row.NodeId, row.PictureId, row.LdcId, row.ArticleName, row.ArticleNumber));
            Assert.Equal(("12.5 W", "1000 lm", "3000 K", "80 lm/W", "500 x 500 x 250 mm"), (row.Power, row.Flux, row.Cct, row.Efficacy, row.Dimensions));
        }

        [Fact]
        public void ConvertArticle_ShowsPlaceholderForMissingValues()
        {
            // A power and flux of 0, a colour temperature of "0" and no size all show as "-".
            var row = new ArticleToResultListArticleConverter().ConvertArticle(CreateArticle("Spot", "SP-1", 0, 0, "0", 0));

            Assert.Equal(("-", "-", "-", "-", "-"), (row.Power, row.Flux, row.Cct, row.Efficacy, row.Dimensions));
        }

        /// <summary>
        /// With height and diameter set, the row shows diameter, diameter, height. Without a
        /// diameter it shows length, width, height: 750 x 125 x 250. With a height of 0, the text
        /// in FirstDataItemWithLeoSizeInMillimeter is used when NrDataItems is 1, and "-" is shown
        /// when it is 2.
        /// </summary>
        [Theory]
        [InlineData(0.25, 0.5, 0.75, 0.125, 0, null, "500 x 500 x 250 mm")]
        [InlineData(0.25, 0, 0.75, 0.125, 0, null, "750 x 125 x 250 mm")]
        [InlineData(0, 0.5, 0.75, 0.125, 1, "100 x 50", "100 x 50 mm")]
        [InlineData(0, 0, 0, 0, 2, "100 x 50", "-")]
        public void ConvertArticle_PrefersCylinderThenCuboidThenPreformattedDimensions(double height, double diameter, double length, double width, int nrDataItems, string preformatted, string expected)
        {
            var article = new Article() { Height = height, Diameter = diameter, Length = length, Width = width, NrDataItems = nrDataItems, FirstDataItemWithLeoSizeInMillimeter = preformatted };

            Assert.Equal(expected, new ArticleToResultListArticleConverter().ConvertArticle(article).Dimensions);
        }

        private static string SortInitials(List<Article> articles, SortValue sortValue, SortOrder order)
        {
            var sorted = new ArticleSorter().SortArticles(articles, new SortDefinition() { SortValue = sortValue, Order = order });
            // Each result is reduced to the first letter of its name, so "AGB" means Alpha, Gamma,
            // Beta.
            return string.Concat(sorted.Select(a => a.Name[0]));
        }

        private static Article CreateArticle(string name, string number, double power, double flux, string cct, int sortNo)
        {
            var article = new Article() { Name = name, Number = number, Power = power, Flux = flux, SortNo = sortNo };
            // A null colour temperature means no equipment at all, not a lamp with a null value.
            if (cct != null)
            {
                article.Equipments.Add(new Equipment() { Lamps = { new Lamp() { ColorTemperature = cct } } });
            }
            return article;
        }
    }
}
