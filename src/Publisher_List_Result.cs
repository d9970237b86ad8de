/*
 * Flat publisher row with the same eleven properties as Publisher_All_Result, joining the account
 * fields UserName, Password and Email to the company profile and the available and expiry dates.
 */
namespace Mitenex.Business.Server
{
    using System;
    
    public class Publisher_List_Result
    {

        public int PubId { get; set; }

        public string UserName { get; set; }

        public string Password { get; set; }

        public string Email { get; set; }

        public System.DateTime AvailableDate { get; set; }

        public System.DateTime ExpriedDate { get; set; }

        public string CompanyName { get; set; }

        public string CompanyDes { get; set; }

        public string Phone { get; set; }

        public string LogoLink { get; set; }

        public string Facebook { get; set; }

    }

}
