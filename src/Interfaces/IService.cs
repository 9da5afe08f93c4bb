using GARDETOR.Diseases.Models;
using System.Threading.Tasks;

namespace GARDETOR.Diseases.Interfaces
{
    /// <summary>
    /// Loads the genetic disease map asynchronously from a JSON source.
    /// </summary>
    public interface IService
    {
        /// <summary>
        /// Търси заболявания по генетиката от json файл
        /// </summary>
        Task<GeneticMapResponse> ApiJsonPathDataAsync();
    }
}
