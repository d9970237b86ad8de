namespace Mitenex.Business.Server
{
    /// <summary>
    /// A row of the MemExchangeLog table, reached only through its owners' references; no service reads
    /// its columns.
    /// </summary>
    public class MemExchangeLog
    {

    }

}
