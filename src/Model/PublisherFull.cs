/*
 * A publisher account with its company details, passed to EditProfilesPublisher and listed by
 * ListPublishers; ExpriedDate is the end date that PublisherRegPackage writes, and AvailableDate
 * is a non-null date beside it.
 */
namespace Mitenex.Business.Server.Model
{
    using System;
    
    public class PublisherFull
    {

        public int PubId { get; set; }

        public string UserName { get; set; }

        public string Password { get; set; }

        public string Email { get; set; }

        public System.DateTime AvailableDate { get; set; }

        public System.DateTime ExpriedDate { get; set; }

        public string CompanyName { get; set; }

        public string CompanyDes { get; set; }

        public string CMND { get; set; }

        public string LogoLink { get; set; }

        public string Facebook { get; set; }

    }

}
