using System;
using System.Collections.Generic;
using System.Linq;
using Dial.PlugIns.Models.Filter;
using Dial.PlugIns.Models.Queries;
using Dial.PlugInComponents.Model;

namespace Dial.PlugIns.Backend.ArticleSearch.Queries
{
    /// <summary>
    /// Offers each value from the article member that the matching filter reads, so every offered
    /// value can be selected and found.
    /// </summary>
    public class ProductInformationProvider : IProductInformationProvider
    {
        public SearchPossibilities GetProductInformation(IEnumerable<Article> articles)
        {
            var articleList = articles.ToList();

            return new SearchPossibilities()
            {
                Regions = FetchValues(articleList, a => a.Regions.Select(r => r.Name)),
                ProductTypes = FetchValues(articleList, a => a.ProductTypeName),
                MountingTypes = FetchValues(articleList, a => a.MountingTypes.Select(m => m.MountingType)),
                LumDistTypes = FetchValues(articleList, a => a.LumDistType),
                Shapes = FetchValues(articleList, a => a.DCShape.Select(s => s.Value)),
                Sockets = FetchValues(articleList, a => a.Lamps.Select(l => l.Socket)),
                TotalFlux = FetchRange(articleList, a => a.TotalFlux),
                TotalPower = FetchRange(articleList, a => a.Power)
            };
        }

        /// <summary>
        /// Null or empty values are not offered.
        /// </summary>
        private List<string> FetchValues(List<Article> articles, Func<Article, IEnumerable<string>> selectValues)
        {
            return new ArticleValuesQuery<string>(selectValues).Fetch(articles).Where(v => !string.IsNullOrEmpty(v)).ToList();
        }

        /// <summary>
        /// Min is the smallest and Max the largest value; both stay null without articles.
        /// </summary>
        private Range<double> FetchRange(List<Article> articles, Func<Article, double> selectValue)
        {
            var values = new ArticleValuesQuery<double?>(a => new double?[] { selectValue(a) }).Fetch(articles);

            return new Range<double>() { Min = values.Min(), Max = values.Max() };
        }
    }
}
