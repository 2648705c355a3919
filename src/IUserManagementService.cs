using System;
using Melmedex.DCG.Credential.Core;
using Melmedex.Tools.Common;

namespace Melmedex.User.DataModel
{
    /// <summary>
    /// Application User Permission Service Interface
    /// </summary>
    public interface IUserManagementService : IService, IDisposable
    {
        /// <summary>
        /// Gets the application User Permission API.
        /// </summary>
        /// <value>
        /// The Application User Permission API.
        /// </value>
        IUserManagementAPI GetApi(CredentialInfo credentialInfo);
    }
}
