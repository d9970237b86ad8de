/*
 * Row of Member_SubcribeList; DateSubcribe is nullable, so a NULL column keeps null rather than
 * DateTime.MinValue.
 */
namespace Mitenex.Business.Server
{
    using System;
    
    public class Member_SubcribeList_Result
    {

        public int SubId { get; set; }

        public int PubId { get; set; }

        public string CompanyName { get; set; }

        public string LogoLink { get; set; }

        public Nullable<System.DateTime> DateSubcribe { get; set; }

    }

}
