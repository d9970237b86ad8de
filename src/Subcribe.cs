namespace Mitenex.Business.Server
{
    /// <summary>
    /// A row of the Subcribe table, reached only through its owners' references; no service reads
    /// its columns.
    /// </summary>
    public class Subcribe
    {

    }

}
