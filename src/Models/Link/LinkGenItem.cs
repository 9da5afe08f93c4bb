/*
 * Leaf of the link trees: an id and a weight only, with no nested lists.
 */
using Newtonsoft.Json;

namespace GARDETOR.Diseases.Models.Link
{
    public class LinkGenItem
    {
        private uint _id;
        private double _weight;

        public LinkGenItem()
        {
        }

        [JsonProperty("id")]
        public uint Id { get => _id; set => _id = value; }

        [JsonProperty("weight")]
        public double Weight { get => _weight; set => _weight = value; }
    }
}
