/*
 * Keeps an article when any of its lamps has a selected socket. A null, empty or blank-only
 * selection matches every article.
 */
using System.Collections.Generic;
using System.Linq;
using Dial.PlugInComponents.Model;

namespace Dial.PlugIns.Backend.ArticleSearch.Filter
{
    internal class SocketFilter : IFilter
    {
        private readonly List<string> _selectedSockets;

        public SocketFilter(List<string> selectedSockets)
        {
            _selectedSockets = selectedSockets;
        }

        public bool IsMatch(Article article)
        {
            if(_selectedSockets == null ||
               !_selectedSockets.Any() ||
               _selectedSockets.All(string.IsNullOrEmpty))
            {
                return true;
            }

            // An article without lamps yields no sockets and therefore fails a non-empty
            // selection.
            return article.Lamps.Select(l => l.Socket).Intersect(_selectedSockets).Any();
        }
    }
}
