// Stand-in for the host's component library: only the members the back end uses.

namespace Dial.PlugInComponents.Model
{
    public class DescriptiveValue
    {
        public string Value { get; set; }
    }
}
