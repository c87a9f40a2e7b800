// Stand-in for the host's component library: only the members the back end uses.

namespace Dial.PlugInComponents.Model
{
    public class Region
    {
        public string Name { get; set; }
    }
}
