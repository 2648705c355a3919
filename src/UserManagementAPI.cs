/*
 * Stores users and groups in memory, each in a dictionary keyed by Id, and keeps memberships as a
 * flat list of group and user id pairs. The add methods use Dictionary.Add, so they throw on an Id
 * that is already present; the update methods overwrite the entry for that Id or insert it.
 * Membership queries walk the link list, drop repeated ids and ids whose user or group no longer
 * exists, then look up the rest. Removing a user or group also drops every link that names it, so
 * the stores stay in step.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Melmedex.Tools.Common;

namespace Melmedex.User.DataModel
{
    /// <summary>
    /// Keeps users, groups and their links in memory.
    /// </summary>
    public class UserManagementAPI : IUserManagementAPI
    {
        private readonly Dictionary<string, ApplicationUser> users = new Dictionary<string, ApplicationUser>();
        private readonly Dictionary<string, Group> groups = new Dictionary<string, Group>();
        /// <summary>
        /// Pairs may repeat, and adding a link doesn't check that either id exists; the membership
        /// readers filter out both cases.
        /// </summary>
        private readonly List<LinkGroupUser> links = new List<LinkGroupUser>();

        public Task AddGroupAsync(Group group) { groups.Add(group.Id, group); return Task.CompletedTask; }
        public Task AddUserAsync(ApplicationUser user) { users.Add(user.Id, user); return Task.CompletedTask; }
        public Task AddUserToGroupAsync(string groupId, string userId) { links.Add(new LinkGroupUser(groupId, userId)); return Task.CompletedTask; }
        public Task<ApplicationUser> GetUserByEmailAsync(string email) => Task.FromResult(users.Values.FirstOrDefault(u => u.Email == email));
        public Task<ApplicationUser> GetUserByIdAsync(string id) => Task.FromResult(users.GetValueOrDefault(id));
        public Task<Group> GetGroupByIdAsync(string id) => Task.FromResult(groups.GetValueOrDefault(id));
        public Task<PagedResult<Group>> GetAllGroupsAsync(RequestCollectionData requestCollectionData) => Task.FromResult(Page(groups.Values, requestCollectionData));
        public Task<ApplicationUser> GetUserByNormalizedUsernameAsync(string name) => Task.FromResult(users.Values.FirstOrDefault(u => u.NormalizedUserName == name));
        public Task<PagedResult<ApplicationUser>> GetAllUsersAsync(RequestCollectionData requestCollectionData) => Task.FromResult(Page(users.Values, requestCollectionData));

        /// <summary>
        /// When count is null, Take gets int.MaxValue, so every matching group is returned; ToList
        /// builds the result before it is wrapped in the task.
        /// </summary>
        public Task<IEnumerable<Group>> GetGroupsFromUserAsync(string userId, int? count = null) =>
            Task.FromResult<IEnumerable<Group>>(links.Where(l => l.UserId == userId).Select(l => l.GroupId).Distinct()
                .Where(groups.ContainsKey).Select(id => groups[id]).Take(count ?? int.MaxValue).ToList());

        public Task<IEnumerable<ApplicationUser>> GetUsersFromGroupAsync(string groupId, int? count = null) =>
            Task.FromResult<IEnumerable<ApplicationUser>>(links.Where(l => l.GroupId == groupId).Select(l => l.UserId).Distinct()
                .Where(users.ContainsKey).Select(id => users[id]).Take(count ?? int.MaxValue).ToList());

        public Task RemoveGroupByIdAsync(string id) { groups.Remove(id); links.RemoveAll(l => l.GroupId == id); return Task.CompletedTask; }
        public Task RemoveUserByIdAsync(string id) { users.Remove(id); links.RemoveAll(l => l.UserId == id); return Task.CompletedTask; }
        public Task RemoveUserToGroupAsync(string groupId, string userId) { links.RemoveAll(l => l.GroupId == groupId && l.UserId == userId); return Task.CompletedTask; }
        public Task UpdateUserAsync(ApplicationUser user) { users[user.Id] = user; return Task.CompletedTask; }
        public Task UpdateGroupAsync(Group group) { groups[group.Id] = group; return Task.CompletedTask; }

        /// <summary>
        /// TotalCount is the size of the whole collection, not of the page: with two users, Offset
        /// 1 and Limit 5 give one item and a total of 2.
        /// </summary>
        private static PagedResult<T> Page<T>(ICollection<T> all, RequestCollectionData request) =>
            new PagedResult<T> { Items = all.Skip(request.Offset).Take(request.Limit).ToList(), TotalCount = all.Count };
    }
}
