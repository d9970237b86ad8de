namespace Mitenex.Business.Server
{
    /// <summary>
    /// The same columns as Advertise_GetLink_Result.
    /// </summary>
    public class Media_GetByAdv_Result : Advertise_GetLink_Result
    {
    }

}
