/*
 * Row of Advertise_Get, the widest advertisement shape here; DbHelper sets each property from the
 * column of the same name, case-sensitively. Rate alone is nullable, so a NULL rate stays null
 * instead of becoming 0.
 */
namespace Mitenex.Business.Server
{
    using System;
    
    public class Advertise_Get_Result
    {

        public int AdvId { get; set; }

        public string Title { get; set; }

        public string ProductName { get; set; }

        public string Description { get; set; }

        public string ShortDes { get; set; }

        public string PreviewImg { get; set; }

        public System.DateTime DateCreated { get; set; }

        public int PubId { get; set; }

        public string CompanyName { get; set; }

        public string LogoLink { get; set; }

        public int MediaTypeId { get; set; }

        public int Views { get; set; }

        public int Likes { get; set; }

        public Nullable<double> Rate { get; set; }

    }

}
