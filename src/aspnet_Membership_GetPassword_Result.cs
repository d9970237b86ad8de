/*
 * Holds a pair of values, a string and a nullable integer, in a mutable object whose properties
 * pass straight through to private fields with no checks.
 */
namespace Mitenex.Business.Server
{
    using System;
    
    public class aspnet_Membership_GetPassword_Result
    {
        private string column1;
        private Nullable<int> column2;

        public string Column1
        {
            get
            {
                return this.column1;
            }
            set
            {
                this.column1 = value;
            }
        }
    
        public Nullable<int> Column2
        {
            get
            {
                return this.column2;
            }
            set
            {
                this.column2 = value;
            }
        }
    }
}
