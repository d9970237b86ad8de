/*
 * WCF service contract for MediaType records: add, offset-paged filtered list, edit, delete by id
 * and list all.
 */
using System.Collections.Generic;
using System.ServiceModel;
using Mitenex.Business.Server.DAO;

namespace Mitenex.Business.Server
{
    /// <summary>
    /// IMediaTypeSer.
    /// </summary>
    [ServiceContract]
    public interface IMediaTypeSer
    {
        /// <summary>
        /// The parameter is named category but carries a MediaType, as it also does for
        /// EditMediaType.
        /// </summary>
        [OperationContract]
        int AddNewMediaType(MediaType category);

        [OperationContract]
        ICollection<MediaType> ListMediaTypes(int startRow, string searchString);

        [OperationContract]
        int EditMediaType(MediaType category);

        [OperationContract]
        int DeleteMediaType(int id);

        [OperationContract]
        ICollection<MediaType> AllMediaTypes();
    }
}
