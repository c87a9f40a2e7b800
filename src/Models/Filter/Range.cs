namespace Dial.PlugIns.Models.Filter
{
    /// <summary>
    /// A range of whole numbers.
    /// </summary>
    public class Range : Range<int>
    {
    }
}
