// Stand-in for the host's component library: only the members the back end uses.
using System.Collections.Generic;

namespace Dial.PlugInComponents.Model
{
    public class ArticleGroup
    {
        public Dictionary<string, GroupElement> Elements { get; set; } = new Dictionary<string, GroupElement>();
    }
}
