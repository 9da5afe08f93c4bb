/*
 * Weighted link to a belok by id. It holds gene links directly, without an intermediate mutation
 * level. The gene list starts empty rather than null.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace GARDETOR.Diseases.Models.Link
{
    public class LinkBelokItem
    {
        private uint _id;
        private double _weight;
        private List<LinkGenItem> _linkGenes;

        public LinkBelokItem()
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
