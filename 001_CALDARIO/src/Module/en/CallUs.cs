namespace CALDARIO.Module.en
{
    /*-----英文版----联系我们-CALDARIO----------*/
    public class CallUs
    {
    }
}
