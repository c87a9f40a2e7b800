using Dial.PlugIns.Models.Enums;

namespace Dial.PlugIns.Models
{
    /// <summary>
    /// One sort choice: the text shown to the user, the value sorted by and the direction.
    /// </summary>
    public class SortDefinition
    {
        public string DisplayText { get; set; }
        public SortValue SortValue { get; set; }
        public SortOrder Order { get; set; }
    }
}
