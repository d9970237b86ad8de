/*
 * Flat product row that matches Product_All_Result field for field: no navigation collection, and
 * Quantity is nullable.
 */
namespace Mitenex.Business.Server
{
    using System;
    
    public class Product_List_Result
    {

        public int PId { get; set; }

        public string Name { get; set; }

        public string Description { get; set; }

        public int Score { get; set; }

        public string ProductImg { get; set; }

        public Nullable<int> Quantity { get; set; }

    }

}
