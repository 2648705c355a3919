/*
 * Declares asynchronous operations to add, look up, page through, update and remove users and
 * groups, and to link users to groups by id.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Melmedex.Tools.Common;

namespace Melmedex.User.DataModel
{
    public interface IUserManagementAPI
    {
        Task AddGroupAsync(Group group);
        Task AddUserAsync(ApplicationUser user);
        /// <summary>
        /// Takes ids rather than objects, with the group id first; RemoveUserToGroupAsync uses the
        /// same order.
        /// </summary>
        Task AddUserToGroupAsync(string groupId, string userId);
        Task<ApplicationUser> GetUserByEmailAsync(string email);
        Task<ApplicationUser> GetUserByIdAsync(string id);
        Task<Group> GetGroupByIdAsync(string id);
        /// <summary>
        /// Paging comes from RequestCollectionData, and results come back as a PagedResult.
        /// </summary>
        Task<PagedResult<Group>> GetAllGroupsAsync(RequestCollectionData requestCollectionData);
        Task<ApplicationUser> GetUserByNormalizedUsernameAsync(string name);
        Task<PagedResult<ApplicationUser>> GetAllUsersAsync(RequestCollectionData requestCollectionData);
        Task<IEnumerable<Group>> GetGroupsFromUserAsync(string userId, int? count = null);
        Task<IEnumerable<ApplicationUser>> GetUsersFromGroupAsync(string groupId, int? count = null);
        Task RemoveGroupByIdAsync(string id);
        Task RemoveUserByIdAsync(string id);
        Task RemoveUserToGroupAsync(string groupId, string userId);
        Task UpdateUserAsync(ApplicationUser user);
        Task UpdateGroupAsync(Group group);
    }
}
