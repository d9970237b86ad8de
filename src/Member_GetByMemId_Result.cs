namespace Mitenex.Business.Server
{
    /// <summary>
    /// The same columns as Member_All_Result.
    /// </summary>
    public class Member_GetByMemId_Result : Member_All_Result
    {
    }

}
