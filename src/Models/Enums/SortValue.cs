/*
 * Values a result list can be sorted by; OrderBy is catalogue order.
 */
namespace Dial.PlugIns.Models.Enums
{
    public enum SortValue
    {
        OrderBy,
        Name,
        Article,
        Power,
        LuminousFlux,
        ColourTemperature,
        LuminousEfficacy
    }
}
