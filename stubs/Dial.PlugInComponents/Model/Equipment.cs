// Stand-in for the host's component library: only the members the back end uses.
using System.Collections.Generic;

namespace Dial.PlugInComponents.Model
{
    public class Equipment
    {
        public List<Lamp> Lamps { get; set; } = new List<Lamp>();
    }
}
