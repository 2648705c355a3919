using Melmedex.DCG.Credential.Core;

namespace Melmedex.User.DataModel
{
    /// <summary>
    /// Holds one in-memory API; every caller, whatever its credentials, sees the same data.
    /// </summary>
    public class UserManagementService : IUserManagementService
    {
        private readonly UserManagementAPI api = new UserManagementAPI();

        public IUserManagementAPI GetApi(CredentialInfo credentialInfo) => api;

        public void Dispose() { }
    }
}
