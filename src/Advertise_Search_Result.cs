/*
 * Row of Advertise_Search: four properties filled from same-named columns, nothing else.
 */
namespace Mitenex.Business.Server
{
    using System;
    
    public class Advertise_Search_Result
    {

        public int AdvId { get; set; }

        public string Title { get; set; }

        public string ShortDes { get; set; }

        public string PreviewImg { get; set; }

    }

}
