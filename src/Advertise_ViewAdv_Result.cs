/*
 * Row of Advertise_ViewAdv: two integers, each 0 if its column is NULL.
 */
namespace Mitenex.Business.Server
{
    using System;
    
    public class Advertise_ViewAdv_Result
    {

        public int Point { get; set; }

        public int TotalPoint { get; set; }

    }

}
