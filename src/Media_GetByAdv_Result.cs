namespace Mitenex.Business.Server
{
    using System;
    
    public class Media_GetByAdv_Result
    {

        public int MediaId { get; set; }

        public string MediaLink { get; set; }

    }

}
