/*
 * Defines the JSON envelope the service returns: an "alert" object holding the HTTP status and a
 * "protocol" object holding the genetic map. The constructor creates both as empty objects, so
 * neither is null unless a caller assigns null.
 */
using HttpStatus.Models.Items;
using Newtonsoft.Json;

namespace GARDETOR.Diseases.Models
{
    public class GeneticMapResponse
    {
        private ItemAlert _alert;
        private GeneticMap _protocol;

        public GeneticMapResponse()
        {
            _alert = new ItemAlert();
            _protocol = new GeneticMap();
        }

        [JsonProperty("alert")]
        public ItemAlert Alert { get => _alert; set => _alert = value; }

        [JsonProperty("protocol")]
        public GeneticMap Protocol { get => _protocol; set => _protocol = value; }
    }
}
