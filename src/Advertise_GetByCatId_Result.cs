/*
 * Row returned by Advertise_GetByCatId; properties fill from same-named columns, so a NULL
 * DateCreated stays DateTime.MinValue and a NULL Views stays 0.
 */
namespace Mitenex.Business.Server
{
    using System;
    
    public class Advertise_GetByCatId_Result
    {

        public int AdvId { get; set; }

        public string Title { get; set; }

        public string ShortDes { get; set; }

        public string PreviewImg { get; set; }

        public System.DateTime DateCreated { get; set; }

        public string CompanyName { get; set; }

        public int Views { get; set; }

    }

}
