/*
 * WCF service contract for categories: lookup by id, paged search, and add, list, edit, delete and
 * list-all operations on Category entities.
 */
using System.Collections.Generic;
using System.ServiceModel;
using Mitenex.Business.Server.DAO;

namespace Mitenex.Business.Server
{
    /// <summary>
    /// ICategorySer.
    /// </summary>
    [ServiceContract]
    public interface ICategorySer
    {
        [OperationContract]
        Category_Get_Result Category_Get(int catId);

        /// <summary>
        /// totalPage is an out parameter, so WCF returns it in the reply message alongside the page
        /// of results.
        /// </summary>
        [OperationContract]
        ICollection<Category_Search_Result> Category_Search(string searchString, int currentPage, out int totalPage);

        [OperationContract]
        int AddNewCategory(Category category);

        /// <summary>
        /// Paging starts from a row offset here, unlike Category_Search, which takes a page number.
        /// </summary>
        [OperationContract]
        ICollection<Category> ListCategories(int startRow, string searchString);

        [OperationContract]
        int EditCategory(Category category);

        [OperationContract]
        int DeleteCategory(int id);

        [OperationContract]
        ICollection<Category> AllCategories();
    }
}
