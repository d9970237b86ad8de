/*
 * A row of four text fields, not counts, read with Single by Statistic_ViewLikeRate.
 */
namespace Mitenex.Business.Server
{
    using System;
    
    public class Statistic_ViewLikeRate_Result
    {

        public string MostDate { get; set; }

        public string MostLike { get; set; }

        public string MostView { get; set; }

        public string MostRate { get; set; }

    }

}
