/*
 * A publisher row with its company name and hit count.
 */
namespace Mitenex.Business.Server
{
    using System;
    
    public class Statistic_HitsAds_Result
    {

        public int PubId { get; set; }

        public string CompanyName { get; set; }

        public int Hits { get; set; }

    }

}
