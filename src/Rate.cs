/*
 * Records one member's star rating of one advertisement, with its rating time, linked to both by
 * id and by reference.
 */
using System;

namespace Mitenex.Business.Server
{
    public class Rate
    {
        public int RateId { get; set; }
        public int MemId { get; set; }
        public int AdvId { get; set; }
        public double Star { get; set; }
        public System.DateTime DateRated { get; set; }
    
        public virtual Advertisement Advertisement { get; set; }
        public virtual Member Member { get; set; }
    }
}
