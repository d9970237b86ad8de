/*
 * Admin account input for AddNewAdmin: login name, password, email and an image link.
 */
namespace Mitenex.Business.Server.Model
{
    using System;
    
    public class AdminFull
    {

        public string UserName { get; set; }

        public string Password { get; set; }

        public string Email { get; set; }

        public string ImgUrl { get; set; }

    }

}
