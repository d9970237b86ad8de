/*
 * Row of MemOrder_List; Status is a plain int filled from its column, 0 when NULL.
 */
namespace Mitenex.Business.Server
{
    using System;
    
    public class MemOrder_List_Result
    {

        public int OrderId { get; set; }

        public int MemId { get; set; }

        public System.DateTime DateExchange { get; set; }

        public int Status { get; set; }

        public string UserName { get; set; }

    }

}
