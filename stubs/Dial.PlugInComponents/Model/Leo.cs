// Stand-in for the host's component library: only the members the back end uses.

namespace Dial.PlugInComponents.Model
{
    public class Leo
    {
        public bool IsEmergency { get; set; }
    }
}
