namespace Mitenex.Business.Server
{
    /// <summary>
    /// The same columns as Advertise_GetImage_Result.
    /// </summary>
    public class Gallery_GetByPub_Result : Advertise_GetImage_Result
    {
    }

}
