/*
 * A member's whole profile, passed to AddNewMember and the profile edits and returned by the
 * member lookups; MemId identifies the member and Birthday may be null.
 */
namespace Mitenex.Business.Server.Model
{
    using System;
    
    public class MemberFull
    {

        public int MemId { get; set; }

        public string UserName { get; set; }

        public string Password { get; set; }

        public string Email { get; set; }

        public string FirstName { get; set; }

        public string LastName { get; set; }

        public bool Gender { get; set; }

        public Nullable<System.DateTime> Birthday { get; set; }

        public string CMND { get; set; }

        public string Address { get; set; }

        public string Phone { get; set; }

        public int Point { get; set; }

    }

}
