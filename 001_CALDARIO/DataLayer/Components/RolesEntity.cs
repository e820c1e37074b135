namespace DataLayer.Components
{
    /// <summary>A front-user role; IsDef 1 marks the role new users get.</summary>
    public class RolesEntity : Entity
    {
        public string RoleName { get; set; }
        public string Description { get; set; }
        public int IsDef { get; set; }
    }
}
