namespace Mitenex.Business.Server
{
    using System;
    
    public class Admin_List_Result
    {

        public int AdId { get; set; }

        public string UserName { get; set; }

        public string Email { get; set; }

        public string ImgUrl { get; set; }

    }

}
