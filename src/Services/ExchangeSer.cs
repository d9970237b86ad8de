/*
 * Handles point-exchange orders: placing an order with its lines, listing orders with their lines,
 * changing an order's status and reading a member's summary. Placing an order looks up the member
 * id first, then writes the order header and every line inside one TransactionScope. That scope
 * commits only when no line reported an error. Listing makes one order query and then one detail
 * query for each order returned.
 */
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel.Activation;
using Mitenex.Business.Server.Model;
using System.Transactions;
using System.Data.Objects;

namespace Mitenex.Business.Server.Services
{
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public class ExchangeSer : IExchangeSer
    {
        private readonly MitenexContext context;

        public ExchangeSer()
        {
            context = new MitenexContext();
        }

        public string AddNewShoppingCart(List<MemberExchangeLog> productList)
        {
            string result = "";
            var outerMemId = new ObjectParameter("MemId", typeof(int));
            // The member comes from the first item only, so the user names on the other items are
            // ignored, and an empty list throws here.
            context.Exchangelog_GetMemIdByUsername(productList[0].UserName, outerMemId);
            int memId = int.Parse(outerMemId.Value.ToString());
            // The header and the lines share this scope. Without Complete, disposing the scope
            // rolls back the header as well, so a failed order leaves no partial rows behind.
            using (var scope = new TransactionScope())
            {
                var returnIdPara = new ObjectParameter("ReturnId", typeof(int));
                context.MemOrder_AddNewOrder(memId, returnIdPara);
                int returnId = int.Parse(returnIdPara.Value.ToString());
                foreach (MemberExchangeLog item in productList)
                {
                    var innerError = new ObjectParameter("ErrorMessage", typeof(string));
                    context.Exchangelog_AddNewOrderDetail(returnId, item.PId, item.QuantityToOrder,
                        innerError);
                    // A non-empty ErrorMessage marks the line as failed, and the loop goes on so
                    // that every failing product is listed. For example, failures for products 3
                    // and 7 give "3 is out of stock !7 is out of stock !", with no separator
                    // between them.
                    if (!innerError.Value.ToString().Equals(""))
                    {
                        result += item.PId + " is out of stock !";
                    }
                }
                if (result.Equals(""))
                {
                    scope.Complete();
                }
            }
            return result;
        }

        public ICollection<MemberOrderViewModel> ListAllOrder(int startRow, string searchString, string searchDate, int status, int type)
        {
            var orders = new List<MemberOrderViewModel>();
            // An empty date is sent to the procedure as null instead of as empty text. The two
            // branches differ only in that argument.
            if (searchDate == "")
            {
                context.MemOrder_List(startRow, searchString, null, status, type).ToList().ForEach(
                    e => orders.Add(new MemberOrderViewModel
                    {
                        OrderId = e.OrderId,
                        MemId = e.MemId,
                        DateExchange = e.DateExchange,
                        Status = e.Status,
                        UserName = e.UserName
                    })
                );
            }
            else
            {
                context.MemOrder_List(startRow, searchString, searchDate, status, type).ToList().ForEach(
                    e => orders.Add(new MemberOrderViewModel
                    {
                        OrderId = e.OrderId,
                        MemId = e.MemId,
                        DateExchange = e.DateExchange,
                        Status = e.Status,
                        UserName = e.UserName
                    })
                );
            }
            // One more procedure call for each order loads its lines, and the Quantity column is
            // copied into QuantityToOrder.
            foreach(var item in orders)
            {
                item.OrderDetail = new List<MemberExchangeLog>();
                context.Exchangelog_ListOrderDetailByOrderId(item.OrderId).ToList().ForEach(
                e =>
                    item.OrderDetail.Add(new MemberExchangeLog
                    {
                        ExLogId = e.ExLogId,
                        PId = e.PId,
                        Name = e.Name,
                        Score = e.Score,
                        ProductImg = e.ProductImg,
                        QuantityToOrder = e.Quantity,
                    }));
            }
            return orders;
        }

        public string UpdateOrderStatus(MemberOrderViewModel order)
        {
            var result = new ObjectParameter("Result", typeof(string));
            context.MemOrder_UpdateStatus(order.OrderId, order.Status, result);
            // The procedure's Result output is returned as text.
            return result.Value.ToString();
        }

        public MemberFull GetMemberByUsername(string username)
        {
            // Only these five fields are copied, so the other MemberFull members keep their
            // default values. Single throws unless exactly one row matches.
            return context.Member_GetByUserName(username).Select(e => new MemberFull
            {
                FirstName = e.FirstName,
                LastName = e.LastName,
                Email = e.Email,
                Point = e.Point,
                CMND = e.CMND
            }).Single();
        }
    }
}
