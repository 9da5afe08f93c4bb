/*
 * Serves the genetic map from an in-memory cache and wraps it in a response with a status alert.
 * The first call, or any call that finds no manifestations, fills the cache through
 * FillJson.NewMoqAsync using the injected services. Later calls return the same cached object. The
 * status alerts are created once in the constructor and reused for every response. Any exception
 * during filling is logged with its stack trace and turned into a 500 alert.
 */
using GARDETOR.ClassificationGroup.Interfaces;
using GARDETOR.Diseases.Commons.Moq;
using GARDETOR.Diseases.Models;
using System.Threading.Tasks;

namespace GARDETOR.Diseases.Commons
{
    internal class ApiConnector
    {
        private readonly UMKBCoreAPI.Interfaces.IUmkbApiInterface _umkbCoreApiService;
        private readonly ELKLogger.Interfaces.IService _elkLoggerService;
        private readonly HttpStatus.Interfaces.IService _httpStatusService;
        private readonly IService _classificationGroupService;
        /// <summary>
        /// Starts as an empty map rather than null, so the first JsonPathData call triggers
        /// CacheFill; CacheFill then replaces the whole object.
        /// </summary>
        private GeneticMap _cacheGeneticMap;

        /// <summary>
        /// Built once and shared: every response with a given status holds the same alert instance.
        /// </summary>
        private readonly HttpStatus.Models.Items.ItemAlert _code200;
        private readonly HttpStatus.Models.Items.ItemAlert _code204;
        private readonly HttpStatus.Models.Items.ItemAlert _code400;
        private readonly HttpStatus.Models.Items.ItemAlert _code404;
        private readonly HttpStatus.Models.Items.ItemAlert _code500;
        private readonly HttpStatus.Models.Items.ItemAlert _code503;

        private readonly string _className = "Diseases.Commons.ApiConnector";

        internal ApiConnector(UMKBCoreAPI.Interfaces.IUmkbApiInterface UmkbCoreApiService, ELKLogger.Interfaces.IService ElkLoggerService, HttpStatus.Interfaces.IService HttpStatusService, IService ClassificationGroupService)
        {
            _umkbCoreApiService = UmkbCoreApiService;
            _elkLoggerService = ElkLoggerService;
            _httpStatusService = HttpStatusService;
            _classificationGroupService = ClassificationGroupService;
            _cacheGeneticMap = new GeneticMap();
            _code200 = _httpStatusService.Code200("Хорошо", false);
            _code204 = _httpStatusService.Code204("Нет содержимого", false);
            _code400 = _httpStatusService.Code400("Неправильный, некорректный запрос", false);
            _code404 = _httpStatusService.Code404("Не найдено", false);
            _code500 = _httpStatusService.Code500("Внутренняя ошибка сервера", false);
            _code503 = _httpStatusService.Code503("Сервис недоступен", false);
        }

        /// <summary>
        /// Builds a status line of the alert's code, message and title joined by spaces, and passes
        /// it to the logger with the class name, method name, request and response text.
        /// </summary>
        private void LogInfo(string MethodName, HttpStatus.Models.Items.ItemAlert Alert, string ReqLog, string ResLog)
        {
            string? statusDescription = $"{Alert.Code} {Alert.Message} {Alert.Title}";
            _elkLoggerService.Info(_elkLoggerService.HttpLogContentBuilder(_className, MethodName, statusDescription, ReqLog, ResLog));
        }

        private void LogWarn(string MethodName, HttpStatus.Models.Items.ItemAlert Alert, string ReqLog, string ResLog)
        {
            string? statusDescription = $"{Alert.Code} {Alert.Message} {Alert.Title}";
            _elkLoggerService.Warn(_elkLoggerService.HttpLogContentBuilder(_className, MethodName, statusDescription, ReqLog, ResLog));
        }

        private void LogError(string MethodName, string ContentExMessage, string ContentExStackTrace) => _elkLoggerService.Error(_elkLoggerService.LogContentBuilder(_className, MethodName, ContentExMessage, ContentExStackTrace));

        /// <summary>
        /// Overwrites the cache with whatever NewMoqAsync produces and always returns true;
        /// exceptions are not caught here and reach JsonPathData's catch block.
        /// </summary>
        private async Task<bool> CacheFill()
        {
            _cacheGeneticMap = await new FillJson(_umkbCoreApiService, _elkLoggerService, _httpStatusService, _classificationGroupService).NewMoqAsync();
            return true;
        }

        internal async Task<GeneticMapResponse> JsonPathData()
        {
            GeneticMapResponse result = new();

            try
            {
                // The cache becomes null only if FillJson returns null. That call and every later
                // one return 204, and later ones do not try to refill.
                if (_cacheGeneticMap == null)
                {
                    result.Alert = _code204;
                    return result;
                }

                // The refill happens whenever the cached map has no manifestations, so a fill that
                // yields zero manifestations is repeated on every call.
                if (_cacheGeneticMap.Manifestations.Count == 0)
                    await CacheFill();

                result.Alert = _cacheGeneticMap == null ? _code204 : _code200;
                // Returns the cached object itself rather than a copy, so any change a caller
                // makes to Protocol also changes the cache.
                result.Protocol = _cacheGeneticMap ?? result.Protocol;
            }
            catch (System.Exception ex)
            {
                // The response keeps the empty GeneticMap created with it, so a failed call
                // returns status 500 with an empty protocol.
                LogError("JsonPathData", ex.Message, ex.StackTrace);
                result.Alert = _code500;
            }
            return result;
        }
    }
}
