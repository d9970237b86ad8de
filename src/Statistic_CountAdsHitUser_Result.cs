/*
 * A single row of totals: counts of ads, hits and users.
 */
namespace Mitenex.Business.Server
{
    using System;
    
    public class Statistic_CountAdsHitUser_Result
    {

        public int Ads { get; set; }

        public int Hits { get; set; }

        public int Users { get; set; }

    }

}
