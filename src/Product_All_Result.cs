/*
 * Flat product record with the same six scalar properties as Product but no exchange-log
 * collection, and Quantity may be null.
 */
namespace Mitenex.Business.Server
{
    using System;
    
    public class Product_All_Result
    {

        public int PId { get; set; }

        public string Name { get; set; }

        public string Description { get; set; }

        public int Score { get; set; }

        public string ProductImg { get; set; }

        public Nullable<int> Quantity { get; set; }

    }

}
