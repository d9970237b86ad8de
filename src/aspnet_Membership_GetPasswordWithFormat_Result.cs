/*
 * Holds one record of eight values in a mutable object with no behaviour of its own: two strings,
 * three nullable integers, a nullable flag and two nullable timestamps. Each public property reads
 * and writes its own private field directly. Callers fill it by setting properties in any order,
 * and nothing is checked or derived.
 */
namespace Mitenex.Business.Server
{
    using System;
    
    public class aspnet_Membership_GetPasswordWithFormat_Result
    {
        private string column1;
        /// <summary>
        /// As a nullable value, an absent entry can be told apart from zero, and HasValue stays
        /// false until a non-null value is assigned.
        /// </summary>
        private Nullable<int> column2;
        private string column3;
        private Nullable<int> column4;
        private Nullable<int> column5;
        /// <summary>
        /// Has three states: true, false, or null when no value was given.
        /// </summary>
        private Nullable<bool> column6;
        private Nullable<System.DateTime> column7;
        private Nullable<System.DateTime> column8;
    
        /// <summary>
        /// The setter stores whatever it is given, including null or an empty string, without
        /// trimming or validation.
        /// </summary>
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
    
        public string Column3
        {
            get
            {
                return this.column3;
            }
            set
            {
                this.column3 = value;
            }
        }
    
        public Nullable<int> Column4
        {
            get
            {
                return this.column4;
            }
            set
            {
                this.column4 = value;
            }
        }
    
        public Nullable<int> Column5
        {
            get
            {
                return this.column5;
            }
            set
            {
                this.column5 = value;
            }
        }
    
        public Nullable<bool> Column6
        {
            get
            {
                return this.column6;
            }
            set
            {
                this.column6 = value;
            }
        }
    
        public Nullable<System.DateTime> Column7
        {
            get
            {
                return this.column7;
            }
            set
            {
                this.column7 = value;
            }
        }
    
        public Nullable<System.DateTime> Column8
        {
            get
            {
                return this.column8;
            }
            set
            {
                this.column8 = value;
            }
        }
    }
}
