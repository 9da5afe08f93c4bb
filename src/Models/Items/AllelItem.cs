/*
 * Allele record with an id, a name, a reference string and a description. It has no constructor,
 * so its strings stay null until set, and Newtonsoft writes them as JSON null by default.
 */
using Newtonsoft.Json;

namespace GARDETOR.Diseases.Models.Items
{
    public class AllelItem
    {
        private uint _id;
        private string _name;
        private string _referenc;
        private string _description;

        [JsonProperty("id")]
        public uint Id { get => _id; set => _id = value; }

        [JsonProperty("name")]
        public string Name { get => _name; set => _name = value; }

        [JsonProperty("referenc")]
        public string Referenc { get => _referenc; set => _referenc = value; }

        /// <summary>
        /// The JsonProperty attribute maps the Descryption property to the JSON key "description",
        /// so the property's spelling never reaches clients.
        /// </summary>
        [JsonProperty("description")]
        public string Descryption { get => _description; set => _description = value; }
    }
}
