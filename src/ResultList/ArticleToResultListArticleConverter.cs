/*
 * Turns an Article into the text-based ResultListArticle shown in a result list. Identifiers,
 * name, number, picture and light distribution id are copied unchanged. Power, flux, colour
 * temperature, efficacy and dimensions become display strings, with a translated unit where one
 * applies, or a dash when the value is zero or unavailable. Temperature, efficacy and dimensions
 * are computed by ArticleDetailsGenerator.
 */
using Dial.PlugIns.Models;
using System.Globalization;
using Dial.PlugIns.Backend.ArticleDetails;
using Dial.PlugInComponents.Translations;
using Dial.PlugInComponents.Model;

namespace Dial.PlugIns.Backend.ResultList
{
    public sealed class ArticleToResultListArticleConverter
    {
        private const string Placeholder = "-";
        private readonly ArticleDetailsGenerator _articleDetailsGenerator;

        public ArticleToResultListArticleConverter()
        {
            _articleDetailsGenerator = new ArticleDetailsGenerator();
        }

        public ResultListArticle ConvertArticle(Article article)
        {
            // Flux and efficacy use TotalFlux, while ArticleSorter sorts on Flux.
            return new ResultListArticle()
            {
                UpdateGuid = article.UpdateGuid,
                NodeId = article.NodeId,
                ArticleName = article.Name,
                ArticleNumber = article.Number,
                PictureId = article.Picture,
                LdcId = article.Ldc,
                Power = GetPowerWithUnitOrPlaceholder(article.Power),
                Flux = GetFluxWithUnitOrPlaceholder(article.TotalFlux),
                Cct = GetCctOrPlaceholder(article),
                Efficacy = GetEfficacyWithUnitOrPlaceholder(article.TotalFlux, article.Power),
                Dimensions = GetDimensionsOrPlaceholder(article)
            };
        }

        internal string GetPowerWithUnitOrPlaceholder(double power)
        {
            // Only exactly 0 gives the dash; negative values are formatted. For example, 12.5
            // becomes 12.5 followed by a space and the watts unit, with a dot decimal separator
            // from the invariant culture.
            if (power == 0)
            {
                return Placeholder;
            }
            return power.ToString(CultureInfo.InvariantCulture) + " " + Translations.WattsUnit;
        }

        internal string GetFluxWithUnitOrPlaceholder(double flux)
        {
            if (flux == 0)
            {
                return Placeholder;
            }
            return flux.ToString(CultureInfo.InvariantCulture) + " " + Translations.LuminousFluxUnit;
        }

        internal string GetEfficacyWithUnitOrPlaceholder(double flux, double power)
        {
            // Zero or negative power gives the dash, so CalculateEfficacy is never reached with
            // such a power.
            if (power > 0)
            {
                return _articleDetailsGenerator.CalculateEfficacy(flux, power) + " " + Translations.LumenPerWattsUnit;
            }
            return Placeholder;
        }

        internal string GetCctOrPlaceholder(Article article)
        {
            string cct = _articleDetailsGenerator.GetCct(article);
            // Null, empty or whitespace text from the generator all give the dash.
            if (!string.IsNullOrWhiteSpace(cct))
            {
                return cct + " " + Translations.KelvinUnit;
            }

            return Placeholder;
        }

        internal string GetDimensionsOrPlaceholder(Article article)
        {
            string dimension = _articleDetailsGenerator.GetDimensions(article);
            if (!string.IsNullOrWhiteSpace(dimension))
            {
                return dimension;
            }

            return Placeholder;
        }
    }
}
