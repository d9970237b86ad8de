namespace Mitenex.Business.Server
{
    /// <summary>
    /// The same columns as Advertise_GetComment_Result.
    /// </summary>
    public class Advertise_SendComment_Result : Advertise_GetComment_Result
    {
    }

}
