/*
 * Row of Advertise_GetImage, also base of both Gallery result types.
 */
namespace Mitenex.Business.Server
{
    using System;
    
    public class Advertise_GetImage_Result
    {

        public int GalleryId { get; set; }

        public int AdvId { get; set; }

        public string ImgLink { get; set; }

    }

}
