/*
 * Weighted link to a mutation by id, nesting weighted gene links. The gene list starts empty, so
 * an entry with no genes serializes as an empty array.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace GARDETOR.Diseases.Models.Link
{
    public class LinkMutationItem
    {
        private uint _id;
        private double _weight;
        private List<LinkGenItem> _linkGenes;

        public LinkMutationItem()
        {
            _linkGenes = new List<LinkGenItem>();
        }

        [JsonProperty("id")]
        public uint Id { get => _id; set => _id = value; }

        [JsonProperty("weight")]
        public double Weight { get => _weight; set => _weight = value; }

        [JsonProperty("linkGenes")]
        public List<LinkGenItem> LinkGenes { get => _linkGenes; set => _linkGenes = value; }
    }
}
