/*
 * Named section holding the ordered list of manifestation links. The list starts empty, so a
 * section with no links serializes as an empty array; Name stays null until set.
 */
using GARDETOR.Diseases.Models.Link;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace GARDETOR.Diseases.Models.Items
{
    public class SectionItem
    {
        private string _name;
        private List<LinkManifestationItem> _linkManifestations;

        public SectionItem()
        {
            _linkManifestations = new List<LinkManifestationItem>();
        }

        [JsonProperty("name")]
        public string Name { get => _name; set => _name = value; }

        [JsonProperty("linkManifestations")]
        public List<LinkManifestationItem> LinkManifestations { get => _linkManifestations; set => _linkManifestations = value; }
    }
}
