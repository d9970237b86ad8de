/*
 * WCF service contract for Product records: create, offset-paged search, full listing, edit,
 * delete and lookup by id, all exchanging the Product type directly.
 */
using System.Collections.Generic;
using Mitenex.Business.Server;
using System.Data.Objects;
using System.ServiceModel;
using Mitenex.Business.Server.DAO;

namespace Mitenex.Business.Server
{
    [ServiceContract]
    public interface IProductSer
    {
        [OperationContract]
        int AddNewProduct(Product product);

        /// <summary>
        /// startRow is a row offset, and searchString filters the rows in that page.
        /// </summary>
        [OperationContract]
        ICollection<Product> ListProducts(int startRow, string searchString);

        [OperationContract]
        ICollection<Product> AllProducts();

        [OperationContract]
        int EditProduct(Product product);

        [OperationContract]
        int DeleteProduct(int id);

        [OperationContract]
        Product GetProductById(int id);
    }
}
