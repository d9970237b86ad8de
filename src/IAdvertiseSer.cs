using System.Collections.Generic;
using System.ServiceModel;
using Mitenex.Business.Server.Model;

namespace Mitenex.Business.Server
{
    /// <summary>
    /// None of these operations sets IsOneWay, so the void ones such as Advertise_Like,
    /// Advertise_Rate and Advertise_Subcribe still use request-reply. The caller waits for them to
    /// finish and receives any server fault. Out values such as totalPage and type are returned
    /// only in the reply. ICollection results reach the client as serialized copies, so changing an
    /// item there never changes server data. The mixed prefixed and plain names are the operation
    /// names clients call, so they must stay exactly as written.
    /// </summary>
    [ServiceContract]
    public interface IAdvertiseSer
    {
        //Service fecth advertise by catId
        [OperationContract]
        ICollection<Advertise_GetByCatId_Result> Advertise_GetByCatId(string searchString, int currentPage, int catId, out int totalPage);
        //Service lâý thông tin advertise by advId
        [OperationContract]
        Advertise_Get_Result GetAdvertise(int id);

        //Service lấy link advertise by advId
        [OperationContract]
        ICollection<Advertise_GetLink_Result> GetAdvertiseLink(int id, out string type);

        //Service xoa comment by commentId
        [OperationContract]
        int Advertise_DeleteComment(int commentId);

        //Service view advertise by uid and advId
        [OperationContract]
        Advertise_ViewAdv_Result ViewAdv(string userName, int advId);

        //Service lay image by advId
        [OperationContract]
        ICollection<Advertise_GetImage_Result> Advertise_GetImage(int id);

        //Service Like tu dien vao table Likes
        [OperationContract]
        void Advertise_Like(string userName, int advId);

        //Service rating tu dien vao table rates
        [OperationContract]
        void Advertise_Rate(string userName, int advId, double star);

        //Service Subcribe tu dien vao table subcribes
        [OperationContract]
        void Advertise_Subcribe(string userName, int advId);

        //Service load comment len Advertise.xaml
        [OperationContract]
        ICollection<Advertise_GetComment_Result> Advertise_GetComment(int id);

        //Service lay media
        [OperationContract]
        ICollection<Advertise_GetMedia_Result> Advertise_GetMedia(int id);

        //Service SendComment
        [OperationContract]
        Advertise_SendComment_Result Advertise_SendComment(int id, string userName, string content);

        //Service welcome popular/latest adv
        [OperationContract]
        ICollection<Advertise_TOP_Result> GetAdvertiseTop(string type);

        //Service search home page
        [OperationContract]
        ICollection<Advertise_Search_Result> Advertise_Search(string searchString);







        //Service them advertise
        [OperationContract]
        int AddNewAdvertise(AdvertiseUpload adv);

        //Service them advertise by advId and
        [OperationContract]
        int AddNewCatMap(int advId, int catId);

        //Service them media by Advid
        [OperationContract]
        int AddNewMedia(int advId, string mediaLink);

        //Service quan ly advertising
        [OperationContract]
        ICollection<Advertise_List_Result> ListAdvertising(int startRow, int elementQ, int orderBy, string searchString);

        //Service lay danh muc tu advId
        [OperationContract]
        ICollection<CatMap_GetByAdv_Result> GetCategoriesByAdv(int advId);

        //Service lay media tu advId
        [OperationContract]
        ICollection<Media_GetByAdv_Result> GetMediaByAdv(int advId);

        //Service xoa advertisement
        [OperationContract]
        int DelAdv(int advId);

        //Service sua noi dung general
        [OperationContract]
        int EditAdv(Advertisement adv);

        //Service lay comment
        [OperationContract]
        ICollection<Comment_GetByAdv_Result> GetCommentsByAdv(int advId);

        //Service sua comment
        [OperationContract]
        int EditComment(Comment cm);

        //Service lty image url
        [OperationContract]
        ICollection<string> GetDelImg(int advId);
    }
}
