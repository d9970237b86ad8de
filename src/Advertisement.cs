/*
 * Plain data with five settable properties and no logic; the int starts at 0, the strings at null.
 */
namespace Mitenex.Business.Server
{
    using System;
    
    public class Advertisement
    {

        public int AdvId { get; set; }

        public string Title { get; set; }

        public string ProductName { get; set; }

        public string Description { get; set; }

        public string ShortDes { get; set; }

    }

}
