namespace Mitenex.Business.Server
{
    /// <summary>
    /// The same columns as Admin_ALL_Result.
    /// </summary>
    public class Admin_List_Result : Admin_ALL_Result
    {
    }

}
