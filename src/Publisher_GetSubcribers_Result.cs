/*
 * Flat subscriber row of member id, name and avatar; DateSubcribe is nullable, so a row may have
 * no date.
 */
namespace Mitenex.Business.Server
{
    using System;
    
    public class Publisher_GetSubcribers_Result
    {

        public int MemId { get; set; }

        public string Name { get; set; }

        public Nullable<System.DateTime> DateSubcribe { get; set; }

        public string Avatar { get; set; }

    }

}
