/*
 * Stand-in for the maker's GARDETOR.ClassificationGroup library and its classification server,
 * which no registry serves. On each call Service reads the classification tree, a JSON list of
 * ClassificationGroupItem, from the file that its url names (an absolute path or a file:// URL),
 * and returns the branches of that tree that lead to the requested manifestation ids: root groups
 * first, the file's order kept. A url that names no readable file throws, as an unreachable server
 * would. The key is not checked.
 */
using GARDETOR.ClassificationGroup.Interfaces;
using GARDETOR.ClassificationGroup.Models;
using GARDETOR.ClassificationGroup.Models.Items;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;

namespace GARDETOR.ClassificationGroup.Models.Items
{
    public class ClassificationGroupItem
    {
        private ulong _id;
        private string _name;
        private List<ClassificationGroupItem> _children = new List<ClassificationGroupItem>();

        [JsonProperty("id")]
        public ulong Id { get => _id; set => _id = value; }

        [JsonProperty("name")]
        public string Name { get => _name; set => _name = value; }

        /// <summary>
        /// Starts empty and is never null, so a leaf has an empty list.
        /// </summary>
        [JsonProperty("children")]
        public List<ClassificationGroupItem> Children { get => _children; set => _children = value; }
    }
}

namespace GARDETOR.ClassificationGroup.Models
{
    public class ManifestationTreeRequest
    {
        private List<string> _libId = new List<string>();

        [JsonProperty("libId")]
        public List<string> LibId { get => _libId; set => _libId = value; }
    }

    public class ManifestationTreeResponse
    {
        private List<ClassificationGroupItem> _protocol = new List<ClassificationGroupItem>();

        [JsonProperty("protocol")]
        public List<ClassificationGroupItem> Protocol { get => _protocol; set => _protocol = value; }
    }
}

namespace GARDETOR.ClassificationGroup.Interfaces
{
    public interface IService
    {
        Task<ManifestationTreeResponse> ApiManifestationTreeAsync(ManifestationTreeRequest Request);
    }
}

namespace GARDETOR.ClassificationGroup
{
    public class Service : IService
    {
        private readonly string _url;

        public Service(string Url, string Key)
        {
            _url = Url;
        }

        public async Task<ManifestationTreeResponse> ApiManifestationTreeAsync(ManifestationTreeRequest Request)
        {
            Uri url = new Uri(_url);
            if (!url.IsFile)
                throw new HttpRequestException($"No classification tree file at {_url}");

            // A null in the file leaves the member's starting value, so Children stays a list.
            List<ClassificationGroupItem> tree = JsonConvert.DeserializeObject<List<ClassificationGroupItem>>(await File.ReadAllTextAsync(url.LocalPath), new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore });
            return new ManifestationTreeResponse { Protocol = Branches(tree, Request.LibId) };
        }

        /// <summary>
        /// Keeps the groups that lead to a leaf whose id is requested, and those leaves.
        /// </summary>
        private static List<ClassificationGroupItem> Branches(List<ClassificationGroupItem> Items, List<string> LibId)
        {
            List<ClassificationGroupItem> result = new List<ClassificationGroupItem>();
            foreach (ClassificationGroupItem item in Items)
            {
                List<ClassificationGroupItem> children = Branches(item.Children, LibId);
                if (children.Count > 0 || (item.Children.Count == 0 && LibId.Contains(item.Id.ToString())))
                    result.Add(new ClassificationGroupItem { Id = item.Id, Name = item.Name, Children = children });
            }
            return result;
        }
    }
}
