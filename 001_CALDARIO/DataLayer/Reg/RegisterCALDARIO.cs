namespace DataLayer.Reg
{
    /// <summary>The licence check's answer: IsVai is true only for a registered site.</summary>
    public class RegisterCALDARIO
    {
        public bool IsVai { get; private set; }
    }
}
