namespace DataLayer.Components
{
    /// <summary>A role's rights on a module code: PValue holds PopedomType bits.</summary>
    public class AdminPremissionEntity : Entity
    {
        public int RoleID { get; set; }
        public string PageCode { get; set; }
        public int PValue { get; set; }
    }
}
