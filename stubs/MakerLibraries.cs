// Stand-in for the maker's libraries Melmedex.Tools.Common and Melmedex.DCG.Credential.Core,
// which no registry serves: only what this project uses.
using System.Collections.Generic;

namespace Melmedex.Tools.Common
{
    public interface IService { }

    /// <summary>The page a caller asks for.</summary>
    public class RequestCollectionData
    {
        public int Offset { get; set; }
        public int Limit { get; set; }
    }

    public class PagedResult<T>
    {
        public IEnumerable<T> Items { get; set; }
        public int TotalCount { get; set; }
    }
}

namespace Melmedex.DCG.Credential.Core
{
    /// <summary>A caller's credentials; sign-in is not rebuilt.</summary>
    public class CredentialInfo { }
}
