/*
 * Example caller: builds the genetic map through the library and prints the response.
 * Usage: dotnet run --project example -- URL KEY
 */
using Newtonsoft.Json;
using System;
using System.Threading.Tasks;

namespace GARDETOR.Diseases.Example
{
    internal class Program
    {
        private static async Task Main(string[] args)
        {
            Service service = new Service(args[0], args[1]);
            Console.WriteLine(JsonConvert.SerializeObject(await service.ApiJsonPathDataAsync(), Formatting.Indented));
        }
    }
}
