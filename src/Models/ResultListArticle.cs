using System;

namespace Dial.PlugIns.Models
{
    /// <summary>
    /// One row of the result list, with its values already formatted for display.
    /// </summary>
    public class ResultListArticle
    {
        public Guid UpdateGuid { get; set; }
        public int NodeId { get; set; }
        public string PictureId { get; set; }
        public string LdcId { get; set; }
        public string ArticleName { get; set; }
        public string ArticleNumber { get; set; }
        public string Power { get; set; }
        public string Flux { get; set; }
        public string Cct { get; set; }
        public string Efficacy { get; set; }
        public string Dimensions { get; set; }
    }
}
