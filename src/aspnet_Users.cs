namespace Mitenex.Business.Server
{
    /// <summary>
    /// A row of the aspnet_Users table, reached only through its owners' references; no service reads
    /// its columns.
    /// </summary>
    public class aspnet_Users
    {

    }

}
