namespace Mitenex.Business.Server
{
    /// <summary>
    /// The same columns as Advertise_GetLink_Result.
    /// </summary>
    public class Advertise_GetMedia_Result : Advertise_GetLink_Result
    {
    }

}
