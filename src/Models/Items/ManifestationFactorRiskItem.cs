/*
 * Flat risk-factor row that stores names rather than ids. It sets gene, mutation, allele,
 * chromosoma and belok text beside a chance value. Strings stay null and Chance stays 0 until
 * assigned.
 */
using Newtonsoft.Json;

namespace GARDETOR.Diseases.Models.Items
{
    public class ManifestationFactorRiskItem
    {
        private string _gen;
        private string _mutation;
        private string _allel;
        private string _chromosoma;
        private string _belok;
        private double _chance;

        [JsonProperty("gen")]
        public string Gen { get => _gen; set => _gen = value; }

        [JsonProperty("mutation")]
        public string Mutation { get => _mutation; set => _mutation = value; }

        [JsonProperty("allel")]
        public string Allel { get => _allel; set => _allel = value; }

        [JsonProperty("chromosoma")]
        public string Chromosoma { get => _chromosoma; set => _chromosoma = value; }

        [JsonProperty("belok")]
        public string Belok { get => _belok; set => _belok = value; }

        [JsonProperty("chance")]
        public double Chance { get => _chance; set => _chance = value; }
    }
}
