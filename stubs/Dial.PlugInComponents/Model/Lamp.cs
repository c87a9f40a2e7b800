// Stand-in for the host's component library: only the members the back end uses.

namespace Dial.PlugInComponents.Model
{
    public class Lamp
    {
        public int ColorIndex { get; set; }
        public string DCLampType { get; set; }
        public string Socket { get; set; }
        public string ColorTemperature { get; set; }
    }
}
