using System.Collections.Generic;
using DataLayer.Components;

namespace DataLayer.Content
{
    /// <summary>The front users (table users); passwords are stored as Common.md5(password, 16).</summary>
    public class users
    {
        public UsersEntity GetUsersEntity(int id)
        {
            return DbHelper.Get<UsersEntity>("users", id);
        }

        /// <summary>The user of this name, or an empty entity (ID 0).</summary>
        public UsersEntity GetUsersEntityByName(string name)
        {
            return DbHelper.First<UsersEntity>("select * from users where UserName=@p0", name);
        }

        public List<UsersEntity> GetUsersList(QueryParam qp, ref int count)
        {
            return DbHelper.Page<UsersEntity>("users", qp, ref count);
        }

        /// <summary>Whether the name is already taken.</summary>
        public bool CheckUser(string name)
        {
            return GetUsersEntityByName(name).ID != 0;
        }

        /// <summary>Whether the password (as typed) is the user's and the user is not locked.</summary>
        public bool CheckUser(string name, string password)
        {
            UsersEntity u = GetUsersEntityByName(name);
            return u.ID != 0 && u.LockUser == 0 && u.PassWord == Common.md5(password, 16);
        }

        public int RUD_UsersEntity(UsersEntity e)
        {
            return DbHelper.RUD("users", e);
        }
    }
}
