/*
 * Checks the label-value pairs the details generator gives for one article. The fact fills every
 * field that is read and expects twenty-six pairs in a fixed display order, with units added and
 * sizes given in millimetres. The theory leaves nearly every field empty to check which lines drop
 * out and that the emergency-lighting text follows the Leos. CreateArticle always gives a recessed
 * mounting type and an empty Group1 and Group2.
 */
using System.Linq;
using Dial.PlugIns.Backend.ArticleDetails;
using Dial.PlugInComponents.Model;
using Xunit;

namespace Dial.PlugIns.Backend.Tests
{
    public class ArticleDetailsTests
    {
        [Fact]
        public void GetArticleDetails_ListsLabelsAndValuesInDisplayOrder()
        {
            var article = CreateArticle(true, false);
            article.Groups["Group1"].Elements.Add("1", new GroupElement() { Name = "Downlights" });
            // Two elements with the same name still give a single "Family: Downlights" pair.
            article.Groups["Group1"].Elements.Add("2", new GroupElement() { Name = "Downlights" });
            article.Groups["Group2"].Elements.Add("3", new GroupElement() { Name = "Office" });
            article.DCMountingPlace.Add(new DescriptiveValue() { Value = "Ceiling" });
            article.Height = 0.25;
            // With a diameter set, the dimensions read diameter x diameter x height in
            // millimetres: 0.5 m and 0.25 m give "500 x 500 x 250". The installation line is built
            // the same way from 0.375 and 0.125.
            article.Diameter = 0.5;
            article.InstallationDiameter = 0.375;
            article.InstallationDepth = 0.125;
            article.Weight = 2;
            article.DCShape.Add(new DescriptiveValue() { Value = "Round" });
            article.Tiltable = true;
            // Tiltable true with MaxTiltAngle 30 shows as "30°" rather than yes or no.
            article.MaxTiltAngle = 30;
            article.DCAdjustability.Add(new DescriptiveValue() { Value = "Rotatable" });
            article.TotalFlux = 1000;
            article.Flux = 1000;
            // Efficacy is flux over power: 1000 / 8 = 125 lm/W.
            article.Power = 8;
            // "230V" is expected back as "230 V", with a space before the unit.
            article.NominalVoltage = "230V";
            article.Lamps.Add(new Lamp() { ColorIndex = 90, DCLampType = "LED", Socket = "GU10" });
            // The expected output shows only rendering index 90 for lamps of 90 and 80, while
            // Number of lamps counts both.
            article.Lamps.Add(new Lamp() { ColorIndex = 80, DCLampType = "LED", Socket = "GU10" });
            // The colour temperature is placed only on the equipment lamp, and "3000 K" is still
            // expected.
            article.Equipments.Add(new Equipment() { Lamps = { new Lamp() { ColorTemperature = "3000" } } });
            article.DCLightDistribution.Add(new DescriptiveValue() { Value = "Direct" });
            article.DCControlable.Add(new DescriptiveValue() { Value = "DALI" });
            article.DCProtection.Add(new DescriptiveValue() { Value = "IP44" });
            article.IkRating = "IK06";
            article.LSLabel.Add(new DescriptiveValue() { Value = "CE" });
            // Leos of true and false, set by CreateArticle above, give the combined
            // emergency-lighting text.
            article.EmergencyPowerSupply.Add("Battery");

            var details = new ArticleDetailsGenerator().GetArticleDetails(article, "Family", "Application");

            Assert.Equal(new[]
            {
                "Family: Downlights", "Application: Office", "Mounting type: Recessed", "Mounting place: Ceiling",
                "Dimensions: 500 x 500 x 250 mm", "Installation dimensions: 375 x 375 x 125 mm", "Weight: 2 kg",
                "Shape: Round", "Tiltable: 30°", "Adjustability: Rotatable", "Luminous flux: 1000 lm", "Power: 8 W",
                "Luminous efficacy: 125 lm/W", "Nominal voltage: 230 V", "Colour rendering index (Ra8): 90",
                "Colour temperature: 3000 K", "Lamp type: LED", "Socket: GU10", "Number of lamps: 2",
                "Light distribution: Direct", "Controllability: DALI", "IP code: IP44",
                "IK impact protection rating: IK06", "Labelling: CE", "Emergency lighting: Combined emergency lighting",
                "Emergency power supply: Battery"
            }, details.Select(d => d.Key + ": " + d.Value));
        }

        /// <summary>
        /// All emergency Leos give "only". All non-emergency Leos, or no Leos at all in the last
        /// row, where params gives an empty array, give "No emergency lighting".
        /// </summary>
        [Theory]
        [InlineData("Emergency lighting only", true, true)]
        [InlineData("No emergency lighting", false, false)]
        [InlineData("No emergency lighting")]
        public void GetArticleDetails_TellsEmergencyLightingFromTheLeos(string expected, params bool[] leosAreEmergency)
        {
            var article = CreateArticle(leosAreEmergency);
            // A voltage of "0 V" is expected to produce no voltage line.
            article.NominalVoltage = "0 V";

            var details = new ArticleDetailsGenerator().GetArticleDetails(article, "Family", "Application");

            // Empty groups, zero numbers and empty lists all drop out, but the emergency-lighting
            // line is always present.
            Assert.Equal(new[] { "Mounting type: Recessed", "Emergency lighting: " + expected }, details.Select(d => d.Key + ": " + d.Value));
        }

        private static Article CreateArticle(params bool[] leosAreEmergency)
        {
            var article = new Article()
            {
                MountingTypes = { new MountingTypeInfo() { MountingType = "Recessed" } },
                Leos = leosAreEmergency.Select(e => new Leo() { IsEmergency = e }).ToList()
            };
            article.Groups.Add("Group1", new ArticleGroup());
            article.Groups.Add("Group2", new ArticleGroup());
            return article;
        }
    }
}
