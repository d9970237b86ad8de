/*
 * One exchange log row: a member's user name, a product's id, name, image and score, and the
 * quantity ordered, keyed by ExLogId.
 */
namespace Mitenex.Business.Server.Model
{
    using System;
    
    public class MemberExchangeLog
    {

        public int ExLogId { get; set; }

        public string UserName { get; set; }

        public int PId { get; set; }

        public string Name { get; set; }

        public int Score { get; set; }

        public string ProductImg { get; set; }

        public int QuantityToOrder { get; set; }

    }

}
