/*
 * Keeps an article when any of its product type names is selected. A null, empty or blank-only
 * selection disables the filter.
 */
using System.Collections.Generic;
using System.Linq;
using Dial.PlugInComponents.Model;

namespace Dial.PlugIns.Backend.ArticleSearch.Filter
{
    internal class ProductTypeFilter : IFilter
    {
        private readonly List<string> _selectedProductTypes;

        public ProductTypeFilter(List<string> selectedProductTypes)
        {
            _selectedProductTypes = selectedProductTypes;
        }

        public bool IsMatch(Article article)
        {
            if(_selectedProductTypes == null ||
               !_selectedProductTypes.Any() ||
               _selectedProductTypes.All(string.IsNullOrEmpty))
            {
                return true;
            }

            // One shared name is enough, and comparison is exact and case-sensitive.
            return article.ProductTypeName.Intersect(_selectedProductTypes).Any();
        }
    }
}
