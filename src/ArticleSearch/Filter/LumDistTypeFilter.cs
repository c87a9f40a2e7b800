/*
 * Keeps an article when its light distribution types share a value with the selection. An unusable
 * selection lets every article through.
 */
using System.Collections.Generic;
using System.Linq;
using Dial.PlugInComponents.Model;

namespace Dial.PlugIns.Backend.ArticleSearch.Filter
{
    internal class LumDistTypeFilter : IFilter
    {
        private readonly List<string> _selectedLumDistTypes;

        public LumDistTypeFilter(List<string> selectedLumDistTypes)
        {
            _selectedLumDistTypes = selectedLumDistTypes;
        }

        public bool IsMatch(Article article)
        {
            // A null or empty list, or one holding only null or empty strings, means no
            // restriction.
            if(_selectedLumDistTypes == null ||
               !_selectedLumDistTypes.Any() ||
               _selectedLumDistTypes.All(string.IsNullOrEmpty))
            {
                return true;
            }

            // Uses exact, case-sensitive string equality, and one common value is enough.
            return article.LumDistType.Intersect(_selectedLumDistTypes).Any();
        }
    }
}
