/*
 * Plain data holder that pairs an order's ids, exchange date, status code and user name with a
 * list of MemberExchangeLog detail entries.
 */
using System;
using System.Collections.Generic;
using System.Web;

namespace Mitenex.Business.Server.Model
{
    public class MemberOrderViewModel
    {
        public int OrderId { get; set; }
        public int MemId { get; set; }
        public DateTime DateExchange { get; set; }
        public int Status { get; set; }
        public List<MemberExchangeLog> OrderDetail { get; set; } 
        public string UserName { get; set; }
    }
}
