namespace Mitenex.Business.Server
{
    using System;
    
    public class Member_GetByMemId_Result
    {

        public int MemId { get; set; }

        public string UserName { get; set; }

        public string Email { get; set; }

        public string FirstName { get; set; }

        public string LastName { get; set; }

        public bool Gender { get; set; }

        public Nullable<System.DateTime> Birthday { get; set; }

        public string CMND { get; set; }

        public string Address { get; set; }

        public string Phone { get; set; }

        public int Point { get; set; }

        public string Avatar { get; set; }

    }

}
