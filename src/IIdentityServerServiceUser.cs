namespace Melmedex.User.DataModel
{
    /// <summary>
    /// Interace for identity server service user.
    /// </summary>
    public interface IIdentityServerServiceUser
    {
        /// <summary>
        /// Gets or sets the plugin identity server.
        /// Tells from which plugin/provider the user was authenticated.
        /// If none, it means the user was registered in the current database.
        /// </summary>
        /// <value>
        /// The plugin identity server.
        /// </value>
        string PluginIS { get; set; }
    }
}
