// Stand-in for the host's component library: the article model with only the members the back end uses.
using System;
using System.Collections.Generic;

namespace Dial.PlugInComponents.Model
{
    public class Article
    {
        public Dictionary<string, ArticleGroup> Groups { get; set; } = new Dictionary<string, ArticleGroup>();
        public List<MountingTypeInfo> MountingTypes { get; set; } = new List<MountingTypeInfo>();
        public List<DescriptiveValue> DCMountingPlace { get; set; } = new List<DescriptiveValue>();
        public List<DescriptiveValue> DCShape { get; set; } = new List<DescriptiveValue>();
        public List<DescriptiveValue> DCAdjustability { get; set; } = new List<DescriptiveValue>();
        public List<DescriptiveValue> DCLightDistribution { get; set; } = new List<DescriptiveValue>();
        public List<DescriptiveValue> DCControlable { get; set; } = new List<DescriptiveValue>();
        public List<DescriptiveValue> DCProtection { get; set; } = new List<DescriptiveValue>();
        public List<DescriptiveValue> LSLabel { get; set; } = new List<DescriptiveValue>();
        public List<Lamp> Lamps { get; set; } = new List<Lamp>();
        public List<Equipment> Equipments { get; set; } = new List<Equipment>();
        public List<Leo> Leos { get; set; } = new List<Leo>();
        public List<string> EmergencyPowerSupply { get; set; } = new List<string>();
        public List<string> LumDistType { get; set; } = new List<string>();
        public List<string> ProductTypeName { get; set; } = new List<string>();
        public List<Region> Regions { get; set; } = new List<Region>();

        public double Weight { get; set; }
        public double MaxTiltAngle { get; set; }
        public double TotalFlux { get; set; }
        public double Power { get; set; }
        public double Flux { get; set; }
        public double Height { get; set; }
        public double Diameter { get; set; }
        public double Length { get; set; }
        public double Width { get; set; }
        public double InstallationDiameter { get; set; }
        public double InstallationDepth { get; set; }
        public double InstallationLength { get; set; }
        public double InstallationWidth { get; set; }

        public bool Tiltable { get; set; }
        public int NrDataItems { get; set; }
        public int SortNo { get; set; }
        public int NodeId { get; set; }
        public Guid UpdateGuid { get; set; }

        public string Name { get; set; }
        public string Number { get; set; }
        public string NominalVoltage { get; set; }
        public string IkRating { get; set; }
        public string FirstDataItemWithLeoSizeInMillimeter { get; set; }
        public string Picture { get; set; }
        public string Ldc { get; set; }
    }
}
