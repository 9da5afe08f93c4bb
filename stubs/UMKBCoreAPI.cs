/*
 * Stand-in for the maker's UMKBCoreAPI client library, which no registry serves. src/ builds a
 * UmkbApiWeb from the url and hands it on, but calls none of its members, so the interface is
 * empty.
 */
namespace UMKBCoreAPI.Interfaces
{
    public interface IUmkbApiInterface
    {
    }
}

namespace UMKBCoreAPI.Api
{
    public class UmkbApiWeb : Interfaces.IUmkbApiInterface
    {
        public UmkbApiWeb(string Url)
        {
        }
    }
}
