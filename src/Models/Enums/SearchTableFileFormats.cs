/*
 * Sets the table extension the locator looks for, .zip or .csv.
 */
namespace Dial.PlugIns.Models.Enums
{
    public enum SearchTableFileFormats
    {
        ZIP,
        CSV
    }
}
