/*
 * Keeps an article when any of its mounting types appears in the selection. A null, empty or
 * blank-only selection matches every article.
 */
using System.Collections.Generic;
using System.Linq;
using Dial.PlugInComponents.Model;

namespace Dial.PlugIns.Backend.ArticleSearch.Filter
{
    internal class MountingTypeFilter : IFilter
    {
        private readonly List<string> _selectedMountingTypes;

        public MountingTypeFilter(List<string> selectedMountingTypes)
        {
            _selectedMountingTypes = selectedMountingTypes;
        }

        public bool IsMatch(Article article)
        {
            if(_selectedMountingTypes == null ||
               !_selectedMountingTypes.Any() ||
               _selectedMountingTypes.All(string.IsNullOrEmpty))
            {
                return true;
            }

            // Compares every mounting type of the article, not just the first one that the details
            // view shows, using exact case-sensitive equality.
            return article.MountingTypes.Select(m => m.MountingType).Intersect(_selectedMountingTypes).Any();
        }
    }
}
