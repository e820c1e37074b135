using System;
using System.Collections.Generic;
using DataLayer.Components;

namespace DataLayer.Content
{
    /// <summary>The admin accounts.</summary>
    public class Admin
    {
        /// <summary>Whether the name and password belong to an admin that is not locked.</summary>
        public bool CheckAdminLogin(string name, string pwd)
        {
            return Convert.ToInt32(DbHelper.Scalar("select count(*) from Admin where UserName=@p0 and PassWord=@p1 and IsLock=0", name, Common.md5(pwd, 16))) > 0;
        }

        /// <summary>Whether an admin has this name.</summary>
        public bool CheckAdminUserName(string name)
        {
            return Convert.ToInt32(DbHelper.Scalar("select count(*) from Admin where UserName=@p0", name)) > 0;
        }

        public AdminEntity GetAdminEntity(int id)
        {
            return DbHelper.Get<AdminEntity>("Admin", id);
        }

        public List<AdminEntity> GetAdminList(QueryParam qp, ref int count)
        {
            return DbHelper.Page<AdminEntity>("Admin", qp, ref count);
        }

        public int RUD_AdminEntity(AdminEntity e)
        {
            return DbHelper.RUD("Admin", e);
        }
    }
}
