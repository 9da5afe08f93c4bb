/*
 * Manifestation record with an id, a type string, a level, a name and a nested description.
 */
using Newtonsoft.Json;

namespace GARDETOR.Diseases.Models.Items
{
    public class ManifestationItem
    {
        private uint _id;
        private string _type;
        private uint _level;
        private string _name;
        private ManifestationDescriptionItem _description;

        [JsonProperty("id")]
        public uint Id { get => _id; set => _id = value; }

        [JsonProperty("type")]
        public string Type { get => _type; set => _type = value; }

        [JsonProperty("level")]
        public uint Level { get => _level; set => _level = value; }

        [JsonProperty("name")]
        public string Name { get => _name; set => _name = value; }

        /// <summary>
        /// This property serializes under the key "descryption", while the other item types use
        /// "description". It is never initialized here, so it is null unless assigned.
        /// </summary>
        [JsonProperty("descryption")]
        public ManifestationDescriptionItem Description { get => _description; set => _description = value; }
    }
}
