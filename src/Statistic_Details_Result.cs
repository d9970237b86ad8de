/*
 * One ad's row in the dated report: id, title, view, like and comment counts, and a rate that may
 * be null.
 */
namespace Mitenex.Business.Server
{
    using System;
    
    public class Statistic_Details_Result
    {

        public int AdvId { get; set; }

        public string Title { get; set; }

        public int Views { get; set; }

        public int Likes { get; set; }

        public int Comments { get; set; }

        public Nullable<double> Rate { get; set; }

    }

}
