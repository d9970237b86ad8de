namespace Mitenex.Business.Server
{
    /// <summary>
    /// The same columns as Advertise_GetAdvByPublisherId_Result.
    /// </summary>
    public class Advertise_GetPubAds_Result : Advertise_GetAdvByPublisherId_Result
    {
    }

}
