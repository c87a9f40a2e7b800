// Stand-in for the host's component library: the translated labels and units the back end uses, in plain English.
namespace Dial.PlugInComponents.Translations
{
    public static class Translations
    {
        public static string Adjustability => "Adjustability";
        public static string ArticleNameAscending => "Article name (A-Z)";
        public static string ArticleNameDescending => "Article name (Z-A)";
        public static string ArticleNumberAscending => "Article number (A-Z)";
        public static string ArticleNumberDescending => "Article number (Z-A)";
        public static string ColourRenderingIndexRa8 => "Colour rendering index (Ra8)";
        public static string ColourTemperature => "Colour temperature";
        public static string ColourTemperatureAscending => "Colour temperature (warm-cool)";
        public static string ColourTemperatureDescending => "Colour temperature (cool-warm)";
        public static string Controllability => "Controllability";
        public static string Dimensions => "Dimensions";
        public static string EmergencyLighting => "Emergency lighting";
        public static string EmergencyLightingCombined => "Combined emergency lighting";
        public static string EmergencyLightingOnly => "Emergency lighting only";
        public static string EmergencyPowerSupply => "Emergency power supply";
        public static string IkImpactProtectionRating => "IK impact protection rating";
        public static string InstallationDimensions => "Installation dimensions";
        public static string IpCode => "IP code";
        public static string KelvinUnit => "K";
        public static string Labelling => "Labelling";
        public static string LampType => "Lamp type";
        public static string LightDistribution => "Light distribution";
        public static string LumenPerWattsUnit => "lm/W";
        public static string LuminousEfficacy => "Luminous efficacy";
        public static string LuminousEfficacyAscending => "Luminous efficacy (low-high)";
        public static string LuminousEfficacyDescending => "Luminous efficacy (high-low)";
        public static string LuminousFlux => "Luminous flux";
        public static string LuminousFluxAscending => "Luminous flux (low-high)";
        public static string LuminousFluxDescending => "Luminous flux (high-low)";
        public static string LuminousFluxUnit => "lm";
        public static string MillimeterUnit => "mm";
        public static string MountingPlace => "Mounting place";
        public static string MountingType => "Mounting type";
        public static string NoEmergencyLighting => "No emergency lighting";
        public static string NominalVoltage => "Nominal voltage";
        public static string NumberOfLamps => "Number of lamps";
        public static string OrderBy => "Catalogue order";
        public static string Power => "Power";
        public static string PowerAscending => "Power (low-high)";
        public static string PowerDescending => "Power (high-low)";
        public static string Shape => "Shape";
        public static string Socket => "Socket";
        public static string Tiltable => "Tiltable";
        public static string VoltUnit => "V";
        public static string WattsUnit => "W";
        public static string Weight => "Weight";
        public static string WeightWithUnitKilogram => "kg";
    }
}
