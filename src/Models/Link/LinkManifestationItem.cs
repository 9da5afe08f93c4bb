/*
 * Root link for one manifestation inside a section. It carries a chance value, a field-name id and
 * four lists that reach genes, beloks, mutations and alleles directly. The belok, allele and
 * mutation entries nest further links down to genes.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace GARDETOR.Diseases.Models.Link
{
    public class LinkManifestationItem
    {
        private uint _id;
        private double _chance;
        private uint _fieldNameId;
        private List<LinkGenItem> _linkGenes;
        private List<LinkBelokItem> _linkBeloks;
        private List<LinkMutationItem> _linkMutations;
        private List<LinkAllelItem> _linkAllels;

        /// <summary>
        /// All four lists start empty. The Id, Chance and FieldNameId fields default to zero until
        /// they are set.
        /// </summary>
        public LinkManifestationItem()
        {
            _linkGenes = new List<LinkGenItem>();
            _linkBeloks = new List<LinkBelokItem>();
            _linkMutations = new List<LinkMutationItem>();
            _linkAllels = new List<LinkAllelItem>();
        }

        [JsonProperty("id")]
        public uint Id { get => _id; set => _id = value; }

        [JsonProperty("chance")]
        public double Chance { get => _chance; set => _chance = value; }

        [JsonProperty("fieldNameId")]
        public uint FieldNameId { get => _fieldNameId; set => _fieldNameId = value; }

        [JsonProperty("linkGenes")]
        public List<LinkGenItem> LinkGenes { get => _linkGenes; set => _linkGenes = value; }

        [JsonProperty("linkBeloks")]
        public List<LinkBelokItem> LinkBeloks { get => _linkBeloks; set => _linkBeloks = value; }

        [JsonProperty("linkMutations")]
        public List<LinkMutationItem> LinkMutations { get => _linkMutations; set => _linkMutations = value; }

        [JsonProperty("linkAllels")]
        public List<LinkAllelItem> LinkAllels { get => _linkAllels; set => _linkAllels = value; }
    }
}
