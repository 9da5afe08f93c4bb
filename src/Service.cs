/*
 * Public entry point that builds the concrete core API client, logger, HTTP status service and
 * classification group service from a URL and a key. It hands them to one ApiConnector. Each
 * Service instance therefore owns its own connector and its own cached map, and
 * ApiJsonPathDataAsync simply awaits that connector.
 */
using GARDETOR.Diseases.Interfaces;
using GARDETOR.Diseases.Models;
using System.Threading.Tasks;

namespace GARDETOR.Diseases
{
    public class Service : IService
    {
        private readonly Commons.ApiConnector _apiConnector;

        public Service(string UrlUmkbCoreApi, string KeyGetSemanticApi)
        {
            _apiConnector = new Commons.ApiConnector(
                new UMKBCoreAPI.Api.UmkbApiWeb(UrlUmkbCoreApi),
                new ELKLogger.Service(),
                new HttpStatus.Service(),
                new ClassificationGroup.Service(UrlUmkbCoreApi, KeyGetSemanticApi));
        }

        public async Task<GeneticMapResponse> ApiJsonPathDataAsync() => await _apiConnector.JsonPathData();
    }
}
