/*
 * Links one user to one group by id; each instance gets a freshly generated GUID string as its Id.
 */
using System;

namespace Melmedex.User.DataModel
{
    public class LinkGroupUser
    {
        public string Id { get; set; }
        public string GroupId { get; set; }
        public string UserId { get; set; }

        public LinkGroupUser(string idGroup, string idUser)
        {
            Id = Guid.NewGuid().ToString();
            GroupId = idGroup;
            UserId = idUser;
        }
    }
}
