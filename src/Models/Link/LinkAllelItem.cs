/*
 * Weighted link to an allele by id. It nests its own mutation links, and each mutation link in
 * turn nests gene links, forming a small tree. The mutation list starts empty rather than null.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace GARDETOR.Diseases.Models.Link
{
    public class LinkAllelItem
    {
        private uint _id;
        private double _weight;
        private List<LinkMutationItem> _linkMutations;

        public LinkAllelItem()
        {
            _linkMutations = new List<LinkMutationItem>();
        }

        [JsonProperty("id")]
        public uint Id { get => _id; set => _id = value; }

        [JsonProperty("weight")]
        public double Weight { get => _weight; set => _weight = value; }

        [JsonProperty("linkMutations")]
        public List<LinkMutationItem> LinkMutations { get => _linkMutations; set => _linkMutations = value; }
    }
}
