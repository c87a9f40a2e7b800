/*
 * Contract for queries that collect a distinct set of results from the given articles.
 */
using System.Collections.Generic;
using Dial.PlugInComponents.Model;

namespace Dial.PlugIns.Backend.ArticleSearch.Queries
{
    public interface IQuery<TResult>
    {
        HashSet<TResult> Fetch(IEnumerable<Article> dataContext);
    }
}
