/*
 * Empty request model: it has only a parameterless constructor and carries no data.
 */
namespace GARDETOR.Diseases.Models
{
    public class GeneticMapRequest
    {
        public GeneticMapRequest()
        {
        }
    }
}
