/*
 * Stand-in for the maker's HttpStatus library, which no registry serves. Each CodeNNN method
 * builds an alert holding that status number, its standard reason phrase as the title and the
 * message passed in. The bool argument is taken and left unused.
 */
using HttpStatus.Models.Items;
using Newtonsoft.Json;
using System.Net;
using System.Net.Http;

namespace HttpStatus.Models.Items
{
    public class ItemAlert
    {
        private int _code;
        private string _title;
        private string _message;

        [JsonProperty("code")]
        public int Code { get => _code; set => _code = value; }

        [JsonProperty("title")]
        public string Title { get => _title; set => _title = value; }

        [JsonProperty("message")]
        public string Message { get => _message; set => _message = value; }
    }
}

namespace HttpStatus.Interfaces
{
    public interface IService
    {
        ItemAlert Code200(string Message, bool Flag);
        ItemAlert Code204(string Message, bool Flag);
        ItemAlert Code400(string Message, bool Flag);
        ItemAlert Code404(string Message, bool Flag);
        ItemAlert Code500(string Message, bool Flag);
        ItemAlert Code503(string Message, bool Flag);
    }
}

namespace HttpStatus
{
    public class Service : Interfaces.IService
    {
        public ItemAlert Code200(string Message, bool Flag) => Alert(HttpStatusCode.OK, Message);

        public ItemAlert Code204(string Message, bool Flag) => Alert(HttpStatusCode.NoContent, Message);

        public ItemAlert Code400(string Message, bool Flag) => Alert(HttpStatusCode.BadRequest, Message);

        public ItemAlert Code404(string Message, bool Flag) => Alert(HttpStatusCode.NotFound, Message);

        public ItemAlert Code500(string Message, bool Flag) => Alert(HttpStatusCode.InternalServerError, Message);

        public ItemAlert Code503(string Message, bool Flag) => Alert(HttpStatusCode.ServiceUnavailable, Message);

        /// <summary>
        /// HttpResponseMessage gives the standard reason phrase of a status, e.g. "No Content".
        /// </summary>
        private static ItemAlert Alert(HttpStatusCode Code, string Message) => new ItemAlert { Code = (int)Code, Title = new HttpResponseMessage(Code).ReasonPhrase, Message = Message };
    }
}
