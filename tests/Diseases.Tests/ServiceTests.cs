/*
 * Checks the genetic map that Service builds from a small classification tree written to a
 * temporary file, which the classification stub reads as its server. The tests cover the built
 * content and its JSON names, reuse of the first built map by later calls, and a failed first
 * build that gives code 500 and doesn't stop a later call from building the map.
 */
using GARDETOR.Diseases.Models;
using GARDETOR.Diseases.Models.Items;
using GARDETOR.Diseases.Models.Link;
using Newtonsoft.Json;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Xunit;

namespace GARDETOR.Diseases.Tests
{
    public class ServiceTests
    {
        /// <summary>
        /// Requesting 436870025 keeps A with both A1 and A2, each cut down to its S leaf; A2's R
        /// leaf and all of B drop out because they lead only to 330620025.
        /// </summary>
        private const string Tree = @"[
            { ""id"": 10, ""name"": ""A"", ""children"": [
                { ""id"": 11, ""name"": ""A1"", ""children"": [ { ""id"": 436870025, ""name"": ""S"" } ] },
                { ""id"": 12, ""name"": ""A2"", ""children"": [ { ""id"": 330620025, ""name"": ""R"" }, { ""id"": 436870025, ""name"": ""S"" } ] } ] },
            { ""id"": 20, ""name"": ""B"", ""children"": [ { ""id"": 330620025, ""name"": ""R"" } ] }
        ]";

        /// <summary>
        /// The ten ids, in the exact order the section's manifestation links must follow.
        /// </summary>
        private static readonly uint[] Order = { 2000, 187400025, 436870025, 446660025, 436830025, 333650025, 77210025, 333410025, 365840025, 330620025 };

        /// <summary>
        /// A fresh temporary directory on each call keeps the tests from sharing a file; the file
        /// isn't created here, so the failure test starts with no tree.
        /// </summary>
        private static string TreePath() => Path.Combine(Directory.CreateTempSubdirectory().FullName, "classification.json");

        [Fact]
        public async Task BuildsTheMapWithEachManifestationsBranches()
        {
            string path = TreePath();
            File.WriteAllText(path, Tree);

            GeneticMapResponse response = await new Service(path, "key").ApiJsonPathDataAsync();

            Assert.Equal(200, response.Alert.Code);
            Assert.Equal(10, response.Protocol.Manifestations.Count);
            Assert.Equal("Diseases", response.Protocol.Section.Name);
            Assert.Equal(Order, response.Protocol.Section.LinkManifestations.Select(l => l.Id));
            // No leaf in Tree has id 2000, so its manifestation gets no branches.
            Assert.Empty(response.Protocol.Manifestations[2000].Description.ClassificationGroups);

            ClassificationGroupItem root = Assert.Single(response.Protocol.Manifestations[436870025].Description.ClassificationGroups);
            Assert.Equal((10UL, "A"), (root.Id, root.Name));
            Assert.Equal(new ulong[] { 11, 12 }, root.Children.Select(c => c.Id));
            Assert.Equal("A2", root.Children[1].Name);
            Assert.All(root.Children, c => Assert.Equal(436870025UL, Assert.Single(c.Children).Id));
            Assert.All(root.Children, c => Assert.Empty(c.Children[0].Children));

            string json = JsonConvert.SerializeObject(response);
            // The names are matched as written, spellings included, because callers read the JSON
            // by these keys.
            foreach (string key in new[] { "\"alert\"", "\"protocol\"", "\"manifestations\"", "\"descryption\"", "\"manifistationMechanism\"" })
                Assert.Contains(key, json);

            // Round-tripping shows that nested links and their weights serialize back to the same
            // text, field order included.
            string belok = @"{""id"":5,""weight"":0.5,""linkGenes"":[{""id"":7,""weight"":0.25}]}";
            LinkManifestationItem link = JsonConvert.DeserializeObject<LinkManifestationItem>($"{{\"linkBeloks\":[{belok}]}}");
            Assert.Contains(belok, JsonConvert.SerializeObject(link));
        }

        [Fact]
        public async Task LaterCallsReturnTheCachedMap()
        {
            string path = TreePath();
            File.WriteAllText(path, Tree);
            Service service = new Service(path, "key");

            GeneticMapResponse first = await service.ApiJsonPathDataAsync();
            // With the file gone, any second read of the tree would throw, so a 200 holding the
            // same Protocol instance shows the first map was kept.
            File.Delete(path);
            GeneticMapResponse second = await service.ApiJsonPathDataAsync();

            Assert.Equal(200, second.Alert.Code);
            Assert.Same(first.Protocol, second.Protocol);
        }

        [Fact]
        public async Task AFailedFillGives500AndTheNextCallTriesAgain()
        {
            string path = TreePath();
            Service service = new Service(path, "key");

            // The missing file makes the classification stub throw; the call still returns, with
            // code 500 and an empty map.
            GeneticMapResponse failed = await service.ApiJsonPathDataAsync();

            Assert.Equal(500, failed.Alert.Code);
            Assert.Empty(failed.Protocol.Manifestations);
            Assert.Empty(failed.Protocol.Section.LinkManifestations);

            File.WriteAllText(path, Tree);
            // This retry succeeds, so the failed build wasn't kept as the result.
            GeneticMapResponse retried = await service.ApiJsonPathDataAsync();

            Assert.Equal(200, retried.Alert.Code);
            Assert.Equal(10, retried.Protocol.Manifestations.Count);
            Assert.Equal(Order, retried.Protocol.Section.LinkManifestations.Select(l => l.Id));
        }
    }
}
