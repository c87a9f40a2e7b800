/*
 * Orders result-list articles by one chosen key and direction. SortArticles first applies a fixed
 * multi-key ascending sort, then re-sorts by the chosen key. Because LINQ OrderBy and
 * OrderByDescending are stable, articles that tie on the chosen key keep the fixed order as their
 * tie-breaker. Colour temperature and efficacy are derived per article by GetCct and GetEfficacy,
 * where 0 stands for unknown.
 */
using Dial.PlugInComponents.Model;
using Dial.PlugIns.Models;
using Dial.PlugIns.Models.Enums;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Dial.PlugIns.Backend.ResultList
{
    public class ArticleSorter
    {
        public List<Article> SortArticles(List<Article> articles, SortDefinition sortDefinition)
        {
            articles = PerformStandardSorting(articles);

            // Any order other than Ascending is handled as descending.
            if (sortDefinition.Order == SortOrder.Ascending)
            {
                return SortAscending(articles, sortDefinition.SortValue);
            }

            return SortDescending(articles, sortDefinition.SortValue);
        }

        private List<Article> SortAscending(List<Article> articles, SortValue sortValue)
        {
            switch (sortValue)
            {
                case SortValue.Name:
                    // The standard sort already orders by name ascending, so the list is returned
                    // as is.
                    return articles;
                case SortValue.Article:
                    return articles.OrderBy(a => a.Number).ToList();
                case SortValue.Power:
                    return articles.OrderBy(a => a.Power).ToList();
                case SortValue.LuminousFlux:
                    return articles.OrderBy(a => a.Flux).ToList();
                case SortValue.ColourTemperature:
                    return articles.OrderBy(a => GetCct(a)).ToList();
                case SortValue.LuminousEfficacy:
                    return articles.OrderBy(a => GetEfficacy(a)).ToList();
                case SortValue.OrderBy:
                    return articles.OrderBy(a => a.SortNo).ToList();
                default:
                    return articles;
            }
        }

        private List<Article> SortDescending(List<Article> articles, SortValue sortValue)
        {
            switch (sortValue)
            {
                case SortValue.Name:
                    // Only the name is reversed here; articles with equal names stay in the
                    // ascending number, power and further order from the standard sort.
                    return articles.OrderByDescending(a => a.Name).ToList();
                case SortValue.Article:
                    return articles.OrderByDescending(a => a.Number).ToList();
                case SortValue.Power:
                    return articles.OrderByDescending(a => a.Power).ToList();
                case SortValue.LuminousFlux:
                    return articles.OrderByDescending(a => a.Flux).ToList();
                case SortValue.ColourTemperature:
                    return articles.OrderByDescending(a => GetCct(a)).ToList();
                case SortValue.LuminousEfficacy:
                    return articles.OrderByDescending(a => GetEfficacy(a)).ToList();
                case SortValue.OrderBy:
                    return articles.OrderByDescending(a => a.SortNo).ToList();
                default:
                    return articles;
            }
        }

        private List<Article> PerformStandardSorting(List<Article> articles)
        {
            // Sorts ascending by name, then number, power, flux, colour temperature and efficacy.
            // This is also the final result for unknown sort values.
            return articles.OrderBy(a => a.Name).
                ThenBy(a => a.Number).
                ThenBy(a => a.Power).
                ThenBy(a => a.Flux).
                ThenBy(a => GetCct(a)).
                ThenBy(a => GetEfficacy(a)).ToList();
        }

        private double GetCct(Article article)
        {
            // Only the first lamp of the first equipment counts. A missing link in that chain,
            // text that is not an integer, or a value of 0 or less gives 0, which sorts before all
            // known temperatures when ascending.
            if (article?.Equipments?.FirstOrDefault()?.Lamps?.Any() == true
                && int.TryParse(article.Equipments.First().Lamps.First()?.ColorTemperature,
                out int result)
                && result > 0)
            {
                return result;
            }

            return 0;
        }

        private double GetEfficacy(Article article)
        {
            // A power of 0 or less gives 0 instead of dividing. Otherwise flux per power is
            // rounded to one decimal, so 83.33 becomes 83.3, and values that differ only after the
            // first decimal tie.
            if (article.Power > 0)
            {
                return Math.Round(article.Flux / article.Power, 1);
            }

            return 0;
        }
    }
}
