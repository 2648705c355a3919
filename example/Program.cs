// Does the host's part: creates the service, adds the arguments as users of one group, lists it.
using Melmedex.DCG.Credential.Core;
using Melmedex.User.DataModel;

using var service = new UserManagementService();
var api = service.GetApi(new CredentialInfo());
await api.AddGroupAsync(new Group("users", "Users"));
foreach (var name in args)
{
    var user = new ApplicationUser { UserName = name };
    await api.AddUserAsync(user);
    await api.AddUserToGroupAsync("users", user.Id);
}
foreach (var user in await api.GetUsersFromGroupAsync("users"))
    System.Console.WriteLine(user.UserName);
