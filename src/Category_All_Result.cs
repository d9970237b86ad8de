namespace Mitenex.Business.Server
{
    /// <summary>
    /// The same columns as Category_Get_Result.
    /// </summary>
    public class Category_All_Result : Category_Get_Result
    {
    }

}
