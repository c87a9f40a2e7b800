/*
 * Direction of a sort choice; catalogue order is offered only as Descending.
 */
namespace Dial.PlugIns.Models.Enums
{
    public enum SortOrder
    {
        Ascending,
        Descending
    }
}
