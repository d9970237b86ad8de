using System.Collections.Generic;
using System.ServiceModel;
using Mitenex.Business.Server.Model;

namespace Mitenex.Business.Server.Services
{
    [ServiceContract]
    public interface IExchangeSer
    {
        /// <summary>
        /// startRow, searchString, searchDate, status and type become message element names, so
        /// renaming any of them breaks existing callers.
        /// </summary>
        [OperationContract]
        /// <summary>
        /// List All Orders
        /// </summary>
        ICollection<MemberOrderViewModel> ListAllOrder(int startRow, string searchString, string searchDate, int status, int type);

        [OperationContract]
        /// <summary>
        /// Add new shopping cart
        /// </summary>
        string AddNewShoppingCart(List<MemberExchangeLog> productList);

        [OperationContract]
        // Service update order status
        string UpdateOrderStatus(MemberOrderViewModel order);

        /// <summary>
        /// This is the same Model MemberFull that IAccountSer uses for member edits, so both
        /// contracts change together if it does.
        /// </summary>
        [OperationContract]
        // Service get member by username
        Mitenex.Business.Server.Model.MemberFull GetMemberByUsername(string username);
    }
}
