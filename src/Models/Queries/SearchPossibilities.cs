using System.Collections.Generic;
using Dial.PlugIns.Models.Filter;

namespace Dial.PlugIns.Models.Queries
{
    /// <summary>
    /// The values a user can pick from in an article search.
    /// </summary>
    public class SearchPossibilities
    {
        public List<string> Regions { get; set; }
        public List<string> ProductTypes { get; set; }
        public List<string> MountingTypes { get; set; }
        public List<string> LumDistTypes { get; set; }
        public List<string> Shapes { get; set; }
        public List<string> Sockets { get; set; }
        public Range<double> TotalFlux { get; set; }
        public Range<double> TotalPower { get; set; }
    }
}
