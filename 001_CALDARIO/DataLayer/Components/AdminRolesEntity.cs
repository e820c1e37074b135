/*
 * A role's name and description, beside the ID every Entity carries.
 */
namespace DataLayer.Components
{
    /// <summary>An admin role.</summary>
    public class AdminRolesEntity : Entity
    {
        public string RoleName { get; set; }
        public string RoleDiscp { get; set; }
    }
}
