/*
 * Common contract for article search predicates: IsMatch decides whether an article passes.
 */
using Dial.PlugInComponents.Model;

namespace Dial.PlugIns.Backend.ArticleSearch.Filter
{
    public interface IFilter
    {
        bool IsMatch(Article article);
    }
}
