/*
 * Contract for building the SearchPossibilities data from a given set of articles.
 */
using System.Collections.Generic;
using Dial.PlugIns.Models.Queries;
using Dial.PlugInComponents.Model;

namespace Dial.PlugIns.Backend.ArticleSearch.Queries
{
    public interface IProductInformationProvider
    {
        SearchPossibilities GetProductInformation(IEnumerable<Article> articles);
    }
}
