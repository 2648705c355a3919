/*
 * Tests the in-memory API through the service, with one xUnit fact each for users, groups and
 * memberships. xUnit creates a new class instance for each fact, and each instance builds its own
 * service and api. So every fact starts from empty stores and sees none of the other facts' data.
 * The helper derives each user's normalized name and email from the given name.
 */
using System.Linq;
using System.Threading.Tasks;
using Melmedex.DCG.Credential.Core;
using Melmedex.Tools.Common;
using Melmedex.User.DataModel;
using Xunit;

public class UserManagementTests
{
    private readonly IUserManagementAPI api = new UserManagementService().GetApi(new CredentialInfo());

    private static ApplicationUser User(string name) =>
        new ApplicationUser { UserName = name, NormalizedUserName = name.ToUpperInvariant(), Email = name + "@x.org" };

    [Fact]
    public async Task Users()
    {
        ApplicationUser ann = User("ann"), bob = User("bob");
        await api.AddUserAsync(ann);
        await api.AddUserAsync(bob);
        Assert.Same(ann, await api.GetUserByIdAsync(ann.Id));
        Assert.Same(bob, await api.GetUserByEmailAsync("bob@x.org"));
        Assert.Same(bob, await api.GetUserByNormalizedUsernameAsync("BOB"));
        var newBob = User("bob2");
        newBob.Id = bob.Id;
        await api.UpdateUserAsync(newBob);
        Assert.Same(newBob, await api.GetUserByIdAsync(bob.Id));
        // Offset 1 skips the first of the two stored users, so the page holds only newBob, while
        // TotalCount still counts both.
        var page = await api.GetAllUsersAsync(new RequestCollectionData { Offset = 1, Limit = 5 });
        Assert.Equal(new[] { newBob }, page.Items);
        Assert.Equal(2, page.TotalCount);
        await api.RemoveUserByIdAsync(ann.Id);
        Assert.Null(await api.GetUserByIdAsync(ann.Id));
    }

    [Fact]
    public async Task Groups()
    {
        await api.AddGroupAsync(new Group("1", "one"));
        await api.AddGroupAsync(new Group("2", "two"));
        await api.UpdateGroupAsync(new Group("1", "uno"));
        Assert.Equal("uno", (await api.GetGroupByIdAsync("1")).Label);
        var page = await api.GetAllGroupsAsync(new RequestCollectionData { Offset = 0, Limit = 1 });
        Assert.Equal("uno", page.Items.Single().Label);
        Assert.Equal(2, page.TotalCount);
        await api.RemoveGroupByIdAsync("2");
        Assert.Null(await api.GetGroupByIdAsync("2"));
    }

    [Fact]
    public async Task Memberships()
    {
        ApplicationUser ann = User("ann"), bob = User("bob");
        await api.AddUserAsync(ann);
        await api.AddUserAsync(bob);
        await api.AddGroupAsync(new Group("g", "group"));
        await api.AddUserToGroupAsync("g", ann.Id);
        // The repeated link is stored twice but collapsed by Distinct, so the group lists ann
        // once, followed by bob.
        await api.AddUserToGroupAsync("g", ann.Id);
        await api.AddUserToGroupAsync("g", bob.Id);
        Assert.Equal(new[] { ann, bob }, await api.GetUsersFromGroupAsync("g"));
        Assert.Single(await api.GetUsersFromGroupAsync("g", 1));
        Assert.Equal("g", (await api.GetGroupsFromUserAsync(ann.Id)).Single().Id);
        // Both of ann's links match this pair and are removed together, which leaves her in no
        // group.
        await api.RemoveUserToGroupAsync("g", ann.Id);
        Assert.Empty(await api.GetGroupsFromUserAsync(ann.Id));
    }
}
