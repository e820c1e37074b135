using System;

namespace DataLayer.Components
{
    /// <summary>An admin account: PassWord holds Common.md5(pwd, 16); IsLock 1 keeps it from signing in.</summary>
    public class AdminEntity : Entity
    {
        public string UserName { get; set; }
        public string PassWord { get; set; }
        public int RoleId { get; set; }
        public int IsLock { get; set; }
        public DateTime LastLoginTime { get; set; }
    }
}
