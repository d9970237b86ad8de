using System.Collections.Generic;
using Mitenex.Business.Server.Model;
using System.ServiceModel;

namespace Mitenex.Business.Server
{
    /// <summary>
    /// IPublisherSer.
    /// </summary>
    [ServiceContract]
    public interface IPublisherSer
    {
        //Service fetch Channel services
        //Service fetch pub chanel by PubId
        [OperationContract]
        Channel_GetByPubId_Result GetChanelByPubId(int pubid);

        //Services fetch menu info
        [OperationContract]
        Channel_GetCurrentChanel_Result GetCurrentChanel(string userName);

        //Service get list advertisement by pubId
        [OperationContract]
        ICollection<Advertise_GetAdvByPublisherId_Result> GetAdvByPubId(int pubId, int startRow, int elementQ, int orderBy);

        //Service fetch list advertisement by current publisher
        [OperationContract]
        ICollection<Advertise_GetPubAds_Result> GetAdvByCurrentPub(string uid, int startRow, int elementQ, int orderBy);

        //Service edit profile
        [OperationContract]
        int Channel_Edit(Publisher pub);

        //Service change avatar channel
        [OperationContract]
        void Channel_ChangeAvatar(int pubid, string logoLink);

        //Service change cover channel
        [OperationContract]
        void Channel_ChangeCover(int pubid, string coverLink);

        //Service get subcribers
        [OperationContract]
        ICollection<Publisher_GetSubcribers_Result> Channel_Subcribers(string pubName);

        //Service get new comments 
        [OperationContract]
        ICollection<Publisher_GetNewComment_Result> Channel_NewComments(string pubName);

        //Service update notes
        [OperationContract]
        void Channel_updateAbout(string pubName, string about);

        //Service get gallery
        [OperationContract]
        ICollection<Gallery_GetByPub_Result> Gallery_GetByPub(string pubName);

        //Service get gallery by Publisher Id
        [OperationContract]
        ICollection<Gallery_GetByPubId_Result> Gallery_GetByPubId(int pubId);

        //Service insert to gallery
        [OperationContract]
        void Gallery_insert(string pubName, int advId, string imgLink);
    }
}
