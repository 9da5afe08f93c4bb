/*
 * Belok record with an id, a name and a description. The Descryption property serializes as
 * "description", and strings stay null until assigned.
 */
using Newtonsoft.Json;

namespace GARDETOR.Diseases.Models.Items
{
    public class BelokItem
    {
        private uint _id;
        private string _name;
        private string _description;

        [JsonProperty("id")]
        public uint Id { get => _id; set => _id = value; }

        [JsonProperty("name")]
        public string Name { get => _name; set => _name = value; }

        [JsonProperty("description")]
        public string Descryption { get => _description; set => _description = value; }
    }
}
