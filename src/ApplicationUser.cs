using System.Collections.Generic;
using Microsoft.AspNetCore.Identity;

namespace Melmedex.User.DataModel
{
    /// <summary>
    /// Class inherits from IdentityUser from asp.net.
    /// </summary>
    public class ApplicationUser : IdentityUser, IIdentityServerServiceUser
    {
        /// <summary>
        /// Gets or sets the plugin identity server. 
        /// Tells from which plugin the user was authenticated.
        /// </summary>
        /// <value>
        /// The plugin identity server.
        /// </value>
        public string PluginIS { get; set; }

        /// <summary>
        /// Gets or sets the login.
        /// </summary>
        /// <value>
        /// The login.
        /// </value>
        public string Login { get; set; }

        /// <summary>
        /// Gets or sets the custom attribute.
        /// Custom-defined attribute set for users, for example LDAP.
        /// </summary>
        /// <value>
        /// The custom attribute.
        /// </value>
        public Dictionary<string, object> CustomAttribute { get; set; }
    }
}
