namespace Mitenex.Business.Server
{
    /// <summary>
    /// A path of ASP.NET's personalization store, referenced by aspnet_PersonalizationAllUsers; no
    /// service reads or stores it, so it has no columns and no table here.
    /// </summary>
    public class aspnet_Paths
    {

    }

}
