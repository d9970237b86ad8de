/*
 * Row of Advertise_GetLink; base of Advertise_GetMedia_Result and Media_GetByAdv_Result.
 */
namespace Mitenex.Business.Server
{
    using System;
    
    public class Advertise_GetLink_Result
    {

        public int MediaId { get; set; }

        public string MediaLink { get; set; }

    }

}
