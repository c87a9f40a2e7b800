/*
 * Keeps an article when any of its shape values is selected. A null, empty or blank-only selection
 * lets all articles pass.
 */
using System.Collections.Generic;
using System.Linq;
using Dial.PlugInComponents.Model;

namespace Dial.PlugIns.Backend.ArticleSearch.Filter
{
    internal class ShapeFilter : IFilter
    {
        private readonly List<string> _selectedShapes;

        public ShapeFilter(List<string> selectedShapes)
        {
            _selectedShapes = selectedShapes;
        }

        public bool IsMatch(Article article)
        {
            if(_selectedShapes == null ||
               !_selectedShapes.Any() ||
               _selectedShapes.All(string.IsNullOrEmpty))
            {
                return true;
            }

            // Checks every shape value, not only the first one shown in details, using exact
            // case-sensitive matching.
            return article.DCShape.Select(s => s.Value).Intersect(_selectedShapes).Any();
        }
    }
}
