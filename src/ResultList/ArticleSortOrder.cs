/*
 * Supplies the fixed set of sort choices offered for result lists, each pairing a translated
 * display text with a sort key and a direction for ArticleSorter. Every key except the order-by
 * key appears twice, once ascending and once descending. The order-by key appears only in
 * descending form.
 */
using Dial.PlugIns.Models;
using Dial.PlugIns.Models.Enums;
using System.Collections.Generic;
using Translations = Dial.PlugInComponents.Translations.Translations;
using SortOrderKind = Dial.PlugIns.Models.Enums.SortOrder;

namespace Dial.PlugIns.Backend.ResultList
{
    public class ArticleSortOrder : IArticleSortOrder
    {
        /// <summary>
        /// Returns the static list itself, not a copy. A caller that adds, removes or edits entries
        /// therefore changes it for every ArticleSortOrder instance.
        /// </summary>
        public List<SortDefinition> SortOrder => _sortOrder;

        /// <summary>
        /// The initializer runs once for the type, so each DisplayText is read from Translations at
        /// that moment and later changes to those values are not reflected. ArticleSorter handles
        /// the order-by entry by sorting on SortNo from high to low.
        /// </summary>
        private static readonly List<SortDefinition> _sortOrder = new List<SortDefinition>()
        {
            new SortDefinition() { DisplayText = Translations.OrderBy, SortValue = SortValue.OrderBy, Order = SortOrderKind.Descending },
            new SortDefinition() { DisplayText = Translations.ArticleNameAscending, SortValue = SortValue.Name, Order = SortOrderKind.Ascending }, //A-Z
            new SortDefinition() { DisplayText = Translations.ArticleNameDescending, SortValue = SortValue.Name, Order = SortOrderKind.Descending }, //Z-A
            new SortDefinition() { DisplayText = Translations.ArticleNumberAscending, SortValue = SortValue.Article, Order = SortOrderKind.Ascending }, //A-Z
            new SortDefinition() { DisplayText = Translations.ArticleNumberDescending, SortValue = SortValue.Article, Order = SortOrderKind.Descending }, //Z-A
            new SortDefinition() { DisplayText = Translations.PowerAscending, SortValue = SortValue.Power, Order = SortOrderKind.Ascending }, //small-big
            new SortDefinition() { DisplayText = Translations.PowerDescending, SortValue = SortValue.Power, Order = SortOrderKind.Descending }, //big-small
            new SortDefinition() { DisplayText = Translations.LuminousFluxAscending, SortValue = SortValue.LuminousFlux, Order = SortOrderKind.Ascending }, //small-big
            new SortDefinition() { DisplayText = Translations.LuminousFluxDescending, SortValue = SortValue.LuminousFlux, Order = SortOrderKind.Descending }, //big-small
            new SortDefinition() { DisplayText = Translations.ColourTemperatureAscending, SortValue = SortValue.ColourTemperature, Order = SortOrderKind.Ascending }, //warm-cool
            new SortDefinition() { DisplayText = Translations.ColourTemperatureDescending, SortValue = SortValue.ColourTemperature, Order = SortOrderKind.Descending }, //cool-warm
            new SortDefinition() { DisplayText = Translations.LuminousEfficacyAscending, SortValue = SortValue.LuminousEfficacy, Order = SortOrderKind.Ascending }, //small-big
            new SortDefinition() { DisplayText = Translations.LuminousEfficacyDescending, SortValue = SortValue.LuminousEfficacy, Order = SortOrderKind.Descending }, //big-small
        };
    }
}
