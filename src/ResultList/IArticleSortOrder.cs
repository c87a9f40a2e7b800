/*
 * Contract that exposes a list of sort definitions describing how articles are sorted.
 */
using System.Collections.Generic;
using Dial.PlugIns.Models;
using Dial.PlugIns.Models.Enums;

namespace Dial.PlugIns.Backend.ResultList
{
    public interface IArticleSortOrder
    {
        List<SortDefinition> SortOrder { get; }
    }
}
