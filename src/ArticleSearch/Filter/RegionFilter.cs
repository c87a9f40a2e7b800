/*
 * Keeps an article when one of its regions has exactly the selected name. A null or empty
 * selection matches everything.
 */
using System.Linq;
using Dial.PlugInComponents.Model;

namespace Dial.PlugIns.Backend.ArticleSearch.Filter
{
    public class RegionFilter : IFilter
    {
        private readonly string _selectedRegion;

        public RegionFilter(string selectedRegion)
        {
            _selectedRegion = selectedRegion;
        }

        public bool IsMatch(Article article)
        {
            if(string.IsNullOrEmpty(_selectedRegion))
            {
                return true;
            }

            // Name comparison is exact and case-sensitive, and one matching region suffices.
            return article.Regions.Select(r => r.Name).Contains(_selectedRegion);
        }
    }
}
