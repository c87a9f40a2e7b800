namespace Dial.PlugIns.Models.Filter
{
    /// <summary>
    /// A range of values. A missing bound is null and leaves that side open.
    /// </summary>
    public class Range<T> where T : struct
    {
        public T? Min { get; set; }
        public T? Max { get; set; }
    }
}
