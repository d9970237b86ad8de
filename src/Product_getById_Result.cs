/*
 * Single flat product record that mirrors only Product's scalar properties; Quantity is nullable
 * while Score is a required int.
 */
namespace Mitenex.Business.Server
{
    using System;
    
    public class Product_getById_Result
    {

        public int PId { get; set; }

        public string Name { get; set; }

        public string Description { get; set; }

        public int Score { get; set; }

        public string ProductImg { get; set; }

        public Nullable<int> Quantity { get; set; }

    }

}
