/*
 * Serves publisher channel data by passing its arguments to stored procedures on one
 * MitenexContext created with the service instance. Reads are fully read with ToList or Single
 * before they are returned. The channel edit reports its affected row count through an output
 * parameter, while the logo, cover, about and gallery writes return nothing.
 */
using System.Collections.Generic;
using System.Web.Security;
using System.Linq;
using Mitenex.Business.Server.Model;
using System.Data.Objects;
using System.ServiceModel.Activation;
namespace Mitenex.Business.Server
{
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public class PublisherSer : IPublisherSer
    {
        private readonly MitenexContext context;

        public PublisherSer()
        {
            context = new MitenexContext();
        }


        public Channel_GetByPubId_Result GetChanelByPubId(int pubid)
        {
            // Single throws unless exactly one channel row matches pubid.
            return context.Channel_GetByPubId(pubid).Single();
        }

        public ICollection<Advertise_GetAdvByPublisherId_Result> GetAdvByPubId(int pubId, int startRow,int elementQ , int orderBy)
        {
            return context.Advertise_GetAdvByPublisherId(pubId, startRow,elementQ, orderBy).ToList();
        }

        public Channel_GetCurrentChanel_Result GetCurrentChanel(string userName)
        {
            // The user name is first turned into the Membership provider key. An unknown name
            // makes GetUser return null, so reading ProviderUserKey throws before any query runs.
            var id = (System.Guid)Membership.GetUser(userName).ProviderUserKey;
            return context.Channel_GetCurrentChanel(id).Single();
        }

        public ICollection<Advertise_GetPubAds_Result> GetAdvByCurrentPub(string uid, int startRow, int elementQ, int orderBy)
        {
            var adv = context.Advertise_GetPubAds(uid, startRow, elementQ, orderBy,"").ToList();
            return adv;
        }

        public int Channel_Edit(Publisher pub)
        {
            // Returns the procedure's affected row count, so 0 means that no channel row was
            // updated.
            var effectedrow = new ObjectParameter("RowEffected", typeof(int));
            context.Channel_Edit(pub.PubId,pub.CompanyName,pub.Phone,pub.Facebook,pub.Address,effectedrow);
            return (int)effectedrow.Value;
        }
        public void Channel_ChangeAvatar(int pubid,string logoLink)
        {
            // The procedure takes the link first and the id second, the reverse of this method's
            // parameter order.
            context.Channel_ChangeLogo(logoLink, pubid);
        }

        public void Channel_ChangeCover(int pubid, string coverLink)
        {
            context.Channel_ChangeCover(coverLink, pubid);
        }

        public ICollection<Publisher_GetSubcribers_Result> Channel_Subcribers(string pubName)
        {
            var list = context.Publisher_GetSubcribers(pubName);
            return list.ToList();
        }

        public ICollection<Publisher_GetNewComment_Result> Channel_NewComments(string pubName)
        {
            var list = context.Publisher_GetNewComment(pubName);
            return list.ToList();
        }

        public void Channel_updateAbout(string pubName, string about)
        {
            context.Channel_UpdateAbout(pubName, about);
        }

        public ICollection<Gallery_GetByPub_Result> Gallery_GetByPub(string pubName)
        {
            var list = context.Gallery_GetByPub(pubName);
            return list.ToList();
        }

        public void Gallery_insert(string pubName, int advId, string imgLink)
        {
            // The procedure takes imgLink before advId, unlike the order of this method's
            // parameters.
            context.Gallery_InsertImg(pubName, imgLink, advId);
        }
        public ICollection<Gallery_GetByPubId_Result> Gallery_GetByPubId(int pubId)
        {
            var list = context.Gallery_GetByPubId(pubId).ToList();
            return list;
        }


    }
}
