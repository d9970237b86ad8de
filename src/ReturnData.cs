/*
 * Plain data classes: monthly user statistics, and a record of one member viewing one
 * advertisement.
 */
using System;

namespace Mitenex.Business.Server
{
    /// <summary>
    /// Statistic_User returns a collection of these for a given year; Count and Pub may be null.
    /// </summary>
    public class User_Statistic_Result
    {
        public int Month { get; set; }
        public Nullable<int> Count { get; set; }
        public Nullable<int> Pub { get; set; }
    }

    public class View
    {
        public int ViewId { get; set; }
        public int MemId { get; set; }
        public int AdvId { get; set; }
        public Nullable<System.DateTime> DateViewed { get; set; }
    
        public virtual Advertisement Advertisement { get; set; }
        public virtual Member Member { get; set; }
    }
}
