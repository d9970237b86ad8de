namespace Mitenex.Business.Server
{
    /// <summary>
    /// A row of the Member table, reached only through its owners' references; no service reads
    /// its columns.
    /// </summary>
    public class Member
    {

    }

}
