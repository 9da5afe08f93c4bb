/*
 * Recursive classification tree node. Its id is ulong, while the other item ids are uint. The
 * Children list is never initialized here, so leaf nodes serialize children as null unless a list
 * is assigned.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace GARDETOR.Diseases.Models.Items
{
    public class ClassificationGroupItem
    {
        private ulong _id;
        private string _name;
        private List<ClassificationGroupItem> _children;

        [JsonProperty("id")]
        public ulong Id { get => _id; set => _id = value; }

        [JsonProperty("name")]
        public string Name { get => _name; set => _name = value; }

        [JsonProperty("children")]
        public List<ClassificationGroupItem> Children { get => _children; set => _children = value; }
    }
}
