/*
 * Holds the whole genetic risk map: one section of weighted manifestation links plus lookup tables
 * for manifestations, alleles, mutations, genes and beloks. Each table is keyed by a uint id.
 * Newtonsoft writes these keys as JSON property names in string form, so id 7 appears as "7".
 */
using GARDETOR.Diseases.Models.Items;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace GARDETOR.Diseases.Models
{
    public class GeneticMap
    {
        private SectionItem _section;
        /// <summary>
        /// ApiConnector.JsonPathData treats an empty Manifestations dictionary as an unfilled cache
        /// and refills it, so this table must exist and be empty before the first fill.
        /// </summary>
        private Dictionary<uint, ManifestationItem> _manifestations;
        private Dictionary<uint, AllelItem> _allels;
        private Dictionary<uint, MutationItem> _mutations;
        private Dictionary<uint, GenItem> _genes;
        private Dictionary<uint, BelokItem> _beloks;

        /// <summary>
        /// Every collection starts empty, so callers can add entries without null checks; assigning
        /// null through a setter removes that guarantee.
        /// </summary>
        public GeneticMap()
        {
            _section = new SectionItem();
            _manifestations = new Dictionary<uint, ManifestationItem>();
            _allels = new Dictionary<uint, AllelItem>();
            _mutations = new Dictionary<uint, MutationItem>();
            _genes = new Dictionary<uint, GenItem>();
            _beloks = new Dictionary<uint, BelokItem>();
        }

        [JsonProperty("section")]
        public SectionItem Section { get => _section; set => _section = value; }

        [JsonProperty("manifestations")]
        public Dictionary<uint, ManifestationItem> Manifestations { get => _manifestations; set => _manifestations = value; }

        [JsonProperty("allels")]
        public Dictionary<uint, AllelItem> Allels { get => _allels; set => _allels = value; }

        [JsonProperty("mutations")]
        public Dictionary<uint, MutationItem> Mutations { get => _mutations; set => _mutations = value; }

        [JsonProperty("genes")]
        public Dictionary<uint, GenItem> Genes { get => _genes; set => _genes = value; }

        [JsonProperty("beloks")]
        public Dictionary<uint, BelokItem> Beloks { get => _beloks; set => _beloks = value; }
    }
}
