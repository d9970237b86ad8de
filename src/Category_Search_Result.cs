namespace Mitenex.Business.Server
{
    /// <summary>
    /// The same columns as Category_Get_Result.
    /// </summary>
    public class Category_Search_Result : Category_Get_Result
    {
    }

}
