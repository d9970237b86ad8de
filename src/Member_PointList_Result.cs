/*
 * Row of Member_PointList; TimeView stays DateTime.MinValue when its column is NULL.
 */
namespace Mitenex.Business.Server
{
    using System;
    
    public class Member_PointList_Result
    {

        public int AdvId { get; set; }

        public string Title { get; set; }

        public System.DateTime TimeView { get; set; }

        public int Point { get; set; }

    }

}
