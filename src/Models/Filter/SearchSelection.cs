using System.Collections.Generic;

namespace Dial.PlugIns.Models.Filter
{
    /// <summary>
    /// The user's choices for an article search. A null or empty member restricts nothing.
    /// </summary>
    public class SearchSelection
    {
        public string Region { get; set; }
        public List<string> ProductTypes { get; set; }
        public List<string> MountingTypes { get; set; }
        public List<string> LumDistTypes { get; set; }
        public List<string> Shapes { get; set; }
        public List<string> Sockets { get; set; }
        public Range<double> TotalFlux { get; set; }
        public Range<double> TotalPower { get; set; }
    }
}
