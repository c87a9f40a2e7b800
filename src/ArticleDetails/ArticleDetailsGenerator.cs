/*
 * Turns one Article into a dictionary that maps translated labels to display text, for a product
 * details view. GetArticleDetails creates the dictionary and passes it through the Load methods in
 * a fixed sequence. Each method adds only entries whose source data is present or positive. The
 * emergency lighting entry is always added, and the lamp count is added whenever the article has
 * lamps. Units from Translations are appended to the values. Every entry goes in through
 * Dictionary.Add, which throws on a repeated key, so the group display names and Translations
 * labels must all differ.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Dial.PlugInComponents.Model;
using Dial.PlugInComponents.Translations;

namespace Dial.PlugIns.Backend.ArticleDetails
{
    public class ArticleDetailsGenerator
    {
        /// <summary>
        /// The calls below run in order and share one dictionary. Each call can only add entries,
        /// so the order sets no precedence between them.
        /// </summary>
        public Dictionary<string, string> GetArticleDetails(Article article, string group1DisplayName, string group2DisplayName)
        {
            var details = new Dictionary<string, string>();

            LoadGroupInfos(details, article, group1DisplayName, group2DisplayName);
            LoadMountingAndCaseInformation(details, article);
            LoadTechnicalInfos(details, article);

            LoadLampInfos(details, article);

            LoadAdditionalDcs(details, article);
            LoadSafetyInfo(details, article);

            LoadEmergencyInfo(details, article);

            return details;
        }

        private void LoadGroupInfos(Dictionary<string, string> details, Article article, string group1DisplayName, string group2DisplayName)
        {
            // Each group's element names are deduplicated and comma-joined. An empty group adds no
            // entry.
            if(article.Groups["Group1"].Elements.Any())
            {
                details.Add(group1DisplayName, string.Join(", ", article.Groups["Group1"].Elements.Select(e => e.Value.Name).Distinct()));
            }

            if(article.Groups["Group2"].Elements.Any())
            {
                details.Add(group2DisplayName, string.Join(", ", article.Groups["Group2"].Elements.Select(e => e.Value.Name).Distinct()));
            }
        }

        private void LoadMountingAndCaseInformation(Dictionary<string, string> details, Article article)
        {
            // Only the first mounting type is shown. First throws on an empty sequence, so at
            // least one mounting type is expected.
            if(!string.IsNullOrWhiteSpace(article.MountingTypes.First().MountingType))
            {
                details.Add(Translations.MountingType, article.MountingTypes.First().MountingType);
            }

            // Unlike mounting type, every mounting place is listed, comma-separated.
            if(article.DCMountingPlace.Any())
            {
                details.Add(Translations.MountingPlace, string.Join(", ", article.DCMountingPlace.Select(x => x.Value)));
            }

            // Returns an empty string when neither measured nor preformatted dimensions exist, and
            // the whitespace check below then skips the entry.
            var dimensions = GetDimensions(article);

            if(!string.IsNullOrWhiteSpace(dimensions))
            {
                details.Add(Translations.Dimensions, dimensions);
            }

            var installationDimensions = GetInstallationDimensions(article);

            if(!string.IsNullOrWhiteSpace(installationDimensions))
            {
                details.Add(Translations.InstallationDimensions, installationDimensions);
            }

            // Zero or negative weight is treated as unknown, and no entry is added.
            if(article.Weight > 0)
            {
                details.Add(Translations.Weight, $"{article.Weight} {Translations.WeightWithUnitKilogram}");
            }

            if(article.DCShape.Any())
            {
                details.Add(Translations.Shape, article.DCShape.First().Value);
            }

            // The angle is shown only for tiltable articles with a positive maximum. For example,
            // 30 gives "30°".
            if(article.Tiltable && article.MaxTiltAngle > 0)
            {
                details.Add(Translations.Tiltable, $"{article.MaxTiltAngle}°");
            }

            if(article.DCAdjustability.Any())
            {
                details.Add(Translations.Adjustability, string.Join(", ", article.DCAdjustability.Select(x => x.Value)));
            }
        }

        private void LoadTechnicalInfos(Dictionary<string, string> details, Article article)
        {
            if(article.TotalFlux > 0)
            {
                details.Add(Translations.LuminousFlux, $"{article.TotalFlux} {Translations.LuminousFluxUnit}");
            }

            // The same positive-power guard protects the efficacy division below from dividing by
            // zero.
            if(article.Power > 0)
            {
                details.Add(Translations.Power, $"{article.Power} {Translations.WattsUnit}");
            }

            if(article.Power > 0)
            {
                // Efficacy is computed from Flux, while the flux entry above shows TotalFlux.
                details.Add(Translations.LuminousEfficacy, CalculateEfficacy(article.Flux, article.Power) + " " + Translations.LumenPerWattsUnit);
            }

            // The value is lowercased and every "v" is removed before comparing with "0", so "0V"
            // and "0 v" are skipped. For "230V", the entry reads "230" followed by the volt unit.
            if(!string.IsNullOrWhiteSpace(article.NominalVoltage) && !article.NominalVoltage.ToLower().Replace("v", "").Trim().Equals("0"))
            {
                details.Add(Translations.NominalVoltage, article.NominalVoltage.ToLower().Replace("v", "") + " " + Translations.VoltUnit);
            }
        }

        private void LoadLampInfos(Dictionary<string, string> details, Article article)
        {
            // Without lamps, none of the lamp-derived entries, including the lamp count, are
            // added.
            if(!article.Lamps.Any())
            {
                return;
            }

            var lamps = article.Lamps;

            // The colour rendering index comes from the first lamp only.
            if(lamps.First().ColorIndex > 0)
            {
                details.Add(Translations.ColourRenderingIndexRa8, lamps.First().ColorIndex.ToString());
            }

            // The colour temperature is read from the first equipment's lamps, not from
            // article.Lamps.
            var cct = GetCct(article);

            if(!string.IsNullOrWhiteSpace(cct))
            {
                details.Add(Translations.ColourTemperature, cct + " " + Translations.KelvinUnit);
            }

            if(lamps.Select(l => l.DCLampType).Any())
            {
                details.Add(Translations.LampType, string.Join(", ", lamps.Select(l => l.DCLampType).Distinct()));
            }

            // Sockets are listed only if at least one lamp has a non-null socket.
            if(lamps.Select(l => l.Socket).Any(s => s != null))
            {
                details.Add(Translations.Socket, string.Join(", ", lamps.Select(l => l.Socket).Distinct()));
            }

            // Counts lamp entries, duplicates included.
            details.Add(Translations.NumberOfLamps, lamps.Count.ToString());
        }

        private void LoadAdditionalDcs(Dictionary<string, string> details, Article article)
        {
            // Requires at least one non-null light distribution entry before joining their values.
            if(article.DCLightDistribution.Any(l => l != null))
            {
                details.Add(Translations.LightDistribution, string.Join(", ", article.DCLightDistribution.Select(x => x.Value)));
            }

            if(article.DCControlable.Any())
            {
                details.Add(Translations.Controllability, string.Join(", ", article.DCControlable.Select(x => x.Value)));
            }
        }

        private void LoadSafetyInfo(Dictionary<string, string> details, Article article)
        {
            // Only the first protection (IP) entry is shown.
            if(article.DCProtection.Any())
            {
                details.Add(Translations.IpCode, article.DCProtection.First().Value);
            }

            if(!string.IsNullOrWhiteSpace(article.IkRating))
            {
                details.Add(Translations.IkImpactProtectionRating, article.IkRating);
            }

            if(article.LSLabel.Any())
            {
                details.Add(Translations.Labelling, string.Join(", ", article.LSLabel.Select(l => l.Value)));
            }
        }

        private void LoadEmergencyInfo(Dictionary<string, string> details, Article article)
        {
            // Three outcomes, so the label is always written. If every luminaire entry is
            // emergency, the value is "only". If some are, it is "combined". If none are, or the
            // list is empty, it is "no emergency lighting".
            if(article.Leos.Any() && article.Leos.All(l => l.IsEmergency))
            {
                details.Add(Translations.EmergencyLighting, Translations.EmergencyLightingOnly);
            }
            else if(article.Leos.Any(l => l.IsEmergency))
            {
                details.Add(Translations.EmergencyLighting, Translations.EmergencyLightingCombined);
            }
            else
            {
                details.Add(Translations.EmergencyLighting, Translations.NoEmergencyLighting);
            }

            if(article.EmergencyPowerSupply.Any())
            {
                details.Add(Translations.EmergencyPowerSupply, string.Join(", ", article.EmergencyPowerSupply));
            }
        }

        /// <summary>
        /// Measured sizes take priority over the preformatted string. A product of the measurements
        /// is positive only when each one is positive, assuming non-negative values.
        /// </summary>
        internal string GetDimensions(Article article)
        {
            bool isCylinder = article.Height * article.Diameter > 0;
            bool isCuboid = article.Height * article.Length * article.Width > 0;

            // If both shapes qualify, the cylinder form wins.
            if(isCylinder || isCuboid)
            {
                return FormatDimensions(article, isCylinder);
            }

            return GetPreformatedDimensions(article);
        }

        private string FormatDimensions(Article article, bool isCylinder)
        {
            string dimensions;
            if(isCylinder)
            {
                // Stored sizes are scaled by 1000 into millimetres, and the diameter is used for
                // both horizontal sides. For example, diameter 0.1 and height 0.05 give "100 x 100
                // x 50" plus the millimetre unit.
                dimensions = $"{(article.Diameter * 1000)} x {(article.Diameter * 1000)} x {(article.Height * 1000)} {Translations.MillimeterUnit}";
            }
            else
            {
                dimensions = $"{(article.Length * 1000)} x {(article.Width * 1000)} x {(article.Height * 1000)} {Translations.MillimeterUnit}";
            }

            return dimensions;
        }

        private string GetPreformatedDimensions(Article article)
        {
            bool hasPreformattedDimensions = !string.IsNullOrWhiteSpace(article.FirstDataItemWithLeoSizeInMillimeter);

            // The preformatted size is used only when there is exactly one data item. With several
            // items it yields an empty string, and the entry is omitted.
            if(article.NrDataItems == 1 && hasPreformattedDimensions)
            {
                return article.FirstDataItemWithLeoSizeInMillimeter + " " + Translations.MillimeterUnit;
            }

            return string.Empty;
        }

        private string GetInstallationDimensions(Article article)
        {
            // Round cutouts (diameter and depth) take priority over rectangular ones. All the
            // required values must be positive, or no text is produced.
            if(article.InstallationDiameter > 0 && article.InstallationDepth > 0)
            {
                return $"{article.InstallationDiameter * 1000} x {article.InstallationDiameter * 1000} x {article.InstallationDepth * 1000} {Translations.MillimeterUnit}";
            }

            if(article.InstallationLength > 0 && article.InstallationWidth > 0 && article.InstallationDepth > 0)
            {
                return $"{article.InstallationLength * 1000} x {article.InstallationWidth * 1000} x {article.InstallationDepth * 1000} {Translations.MillimeterUnit}";
            }

            return string.Empty;
        }

        internal string CalculateEfficacy(double flux, double power)
        {
            // Math.Round rounds to one decimal, and midpoints go to the even digit by default.
            // InvariantCulture keeps "." as the separator, so flux 1234 and power 10 give "123.4".
            // The caller ensures power is positive.
            var efficacy = Math.Round(flux / power, 1);
            return efficacy.ToString(CultureInfo.InvariantCulture);
        }

        internal string GetCct(Article article)
        {
            // The null-conditional chain tolerates a null article, null equipments, no equipment,
            // or null lamps, and returns an empty string in those cases.
            if(article?.Equipments?.FirstOrDefault()?.Lamps?.Any() == true)
            {
                var firstLampCct = article.Equipments.First().Lamps.First().ColorTemperature;

                // The text must parse as a positive integer. "3000" is returned unchanged, while
                // "3000K" or "0" yield an empty string.
                if(int.TryParse(firstLampCct, out var cct) && cct > 0)
                {
                    return firstLampCct;
                }
            }

            return string.Empty;
        }
    }
}
