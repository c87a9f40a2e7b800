/*
 * Filters articles by a search selection: it builds one filter per selection field and keeps an
 * article only if every filter's IsMatch accepts it. Filters are therefore combined with AND, and
 * the result keeps the input order.
 */
using System.Collections.Generic;
using System.Linq;
using Dial.PlugIns.Backend.ArticleSearch.Filter;
using Dial.PlugIns.Models.Filter;
using Dial.PlugInComponents.Model;

namespace Dial.PlugIns.Backend.ArticleSearch
{
    /// <summary>
    /// Keeps, in input order, the articles that every filter of the user's selection keeps.
    /// </summary>
    public class ArticleSearcher
    {
        public List<Article> Search(IEnumerable<Article> articles, SearchSelection selection)
        {
            // The filters are rebuilt from the selection on each call, so no state carries over
            // between searches. ArticleSearchTests shows that a field left empty keeps every
            // article.
            var filters = new List<IFilter>()
            {
                new RegionFilter(selection.Region),
                new ProductTypeFilter(selection.ProductTypes),
                new MountingTypeFilter(selection.MountingTypes),
                new LumDistTypeFilter(selection.LumDistTypes),
                new ShapeFilter(selection.Shapes),
                new SocketFilter(selection.Sockets),
                new TotalFluxFilter(selection.TotalFlux),
                new TotalPowerFilter(selection.TotalPower)
            };

            // All stops at the first filter that rejects an article, and ToList runs the query
            // now, so later changes to the input do not affect the returned list.
            return articles.Where(a => filters.All(f => f.IsMatch(a))).ToList();
        }
    }
}
