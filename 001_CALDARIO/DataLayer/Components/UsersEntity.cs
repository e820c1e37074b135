/*
 * Plain property bag for a front user: login, security question, contact and address fields, an
 * int RoleId linking to a role, and registration and last-login times.
 */
using System;

namespace DataLayer.Components
{
    /// <summary>A front user.</summary>
    public class UsersEntity : Entity
    {
        public string UserName { get; set; }
        public string PassWord { get; set; }
        public int RoleId { get; set; }
        public int Sex { get; set; }
        public string Email { get; set; }
        public string Question { get; set; }
        public string Answer { get; set; }
        public string CompanyName { get; set; }
        public string Receiver { get; set; }
        public string UAdd { get; set; }
        public string PostCode { get; set; }
        public string Phone { get; set; }
        public string Mobile { get; set; }
        public string Fax { get; set; }
        public string HomePage { get; set; }
        public int UserJF { get; set; }
        public int LockUser { get; set; }
        public string LoginIp { get; set; }
        /// <summary>
        /// Local time at construction unless assigned.
        /// </summary>
        public DateTime RegDate { get; set; } = DateTime.Now;
        /// <summary>
        /// No default, so DateTime.MinValue until a login time is stored.
        /// </summary>
        public DateTime LastLoginTime { get; set; }
    }
}
