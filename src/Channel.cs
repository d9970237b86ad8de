namespace Mitenex.Business.Server
{
    /// <summary>
    /// A row of the Channel table, reached only through its owners' references; no service reads
    /// its columns.
    /// </summary>
    public class Channel
    {

    }

}
