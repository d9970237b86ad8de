/*
 * One month's likes, views and hits for the year given to Statistic_LikeViewHits, with a nullable
 * rate.
 */
namespace Mitenex.Business.Server
{
    using System;
    
    public class Statistic_likeViewHits_Result
    {

        public int Month { get; set; }

        public int Likes { get; set; }

        public int Views { get; set; }

        public int Hits { get; set; }

        public Nullable<double> Rate { get; set; }

    }

}
