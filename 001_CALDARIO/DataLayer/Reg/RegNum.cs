namespace DataLayer.Reg
{
    /// <summary>
    /// Stand-in for the product's licence check, which is not part of this code: it always
    /// answers unregistered, and nothing opens it.
    /// </summary>
    public class RegNum
    {
        public RegisterCALDARIO IsVali()
        {
            return new RegisterCALDARIO();
        }
    }
}
