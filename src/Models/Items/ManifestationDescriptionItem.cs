/*
 * Holds the descriptive content of one manifestation: its classification groups, short and full
 * text, a mechanism text and a list of risk factors. The constructor creates only the two lists,
 * so the three strings remain null until filled.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace GARDETOR.Diseases.Models.Items
{
    public class ManifestationDescriptionItem
    {
        private List<ClassificationGroupItem> _classificationGroups;
        private string _manifestationSmallContent;
        private string _manifestationFullContent;
        /// <summary>
        /// Both the field and its JSON key "manifistationMechanism" use this spelling. Clients read
        /// that exact key, so renaming the attribute value changes the wire format.
        /// </summary>
        private string _manifistationMechanism;
        /// <summary>
        /// Each entry here names its gene, mutation, allele, chromosoma and belok as plain strings
        /// with a chance value; they are not id references into GeneticMap's tables.
        /// </summary>
        private List<ManifestationFactorRiskItem> _manifestationFactorRisk;

        public ManifestationDescriptionItem()
        {
            _classificationGroups = new List<ClassificationGroupItem>();
            _manifestationFactorRisk = new List<ManifestationFactorRiskItem>();
        }

        [JsonProperty("classificationGroups")]
        public List<ClassificationGroupItem> ClassificationGroups { get => _classificationGroups; set => _classificationGroups = value; }

        [JsonProperty("manifestationSmallContent")]
        public string ManifestationSmallContent { get => _manifestationSmallContent; set => _manifestationSmallContent = value; }

        [JsonProperty("manifestationFullContent")]
        public string ManifestationFullContent { get => _manifestationFullContent; set => _manifestationFullContent = value; }

        [JsonProperty("manifistationMechanism")]
        public string ManifistationMechanism { get => _manifistationMechanism; set => _manifistationMechanism = value; }

        [JsonProperty("manifestationFactorRisk")]
        public List<ManifestationFactorRiskItem> ManifestationFactorRisk { get => _manifestationFactorRisk; set => _manifestationFactorRisk = value; }
    }
}
