using System;
using System.Collections.Generic;
using System.ServiceModel;
using Mitenex.Business.Server.Model;

namespace Mitenex.Business.Server
{
    /// <summary>
    /// Each OperationContract method is exposed to clients under its method name. Renaming one, or
    /// adding an overload with the same name, changes the contract unless a distinct Name is set on
    /// the attribute.
    /// </summary>
    [ServiceContract]
    public interface IAccountSer
    {
        // Service for member
        [OperationContract]
        /// <summary>
        /// AllMembers.
        /// </summary>
        ICollection<Member_All_Result> AllMembers();

        [OperationContract]
        /// <summary>
        /// ChangeAvatar.
        /// </summary>
        Member_ChangeAvatar_Result ChangeAvatar(string userName, string type);

        [OperationContract]
        /// <summary>
        /// ListMembers.
        /// </summary>
        ICollection<Member_List_Result> ListMembers(int startRow, string searchString);

        /// <summary>
        /// The int result and the out msg both come back in the reply message. The client never
        /// sends msg, so the server must always assign it.
        /// </summary>
        [OperationContract]
        /// <summary>
        /// AddNewMember.
        /// </summary>
        int AddNewMember(MemberFull mem, out string msg);

        [OperationContract]
        /// <summary>
        /// EditProfilesMember.
        /// </summary>
        int EditProfilesMember(MemberFull mem, out string msg);

        [OperationContract]
        /// <summary>
        /// EditFullProfilesMember.
        /// </summary>
        int EditFullProfilesMember(MemberFull mem, out string msg);
        
        [OperationContract]
        /// <summary>
        /// DeleteMember.
        /// </summary>
        int DeleteMember(int memId);

        [OperationContract]
        /// <summary>
        /// RemoveSubcribe.
        /// </summary>
        int RemoveSubcribe(int subId);

        /// <summary>
        /// totalPage is only output and is returned to the caller together with the requested page
        /// of rows.
        /// </summary>
        [OperationContract]
        /// <summary>
        /// GetSubcribeList.
        /// </summary>
        ICollection<Member_SubcribeList_Result> GetSubcribeList(string userName, int currentPage, out int totalPage);

        [OperationContract]
        /// <summary>
        /// GetPointList.
        /// </summary>
        ICollection<Member_PointList_Result> GetPointList(string userName, int currentPage, out int totalPage);
        
        [OperationContract]
        /// <summary>
        /// GetMemberByUserName.
        /// </summary>
        Member_GetByUserName_Result GetMemberByUserName(string userName);

        [OperationContract]
        /// <summary>
        /// GetMemberById.
        /// </summary>
        Member_GetByMemId_Result GetMemberById(int memId);


        // Service for Publisher
        [OperationContract]
        /// <summary>
        /// AllPublishers.
        /// </summary>
        ICollection<Publisher_All_Result> AllPublishers();

        [OperationContract]
        /// <summary>
        /// ListPublishers.
        /// </summary>
        ICollection<Publisher_List_Result> ListPublishers(int startRow, string searchString);

        [OperationContract]
        /// <summary>
        /// AddNewPublisher.
        /// </summary>
        int AddNewPublisher(PublisherFull pub, out string msg);

        [OperationContract]
        /// <summary>
        /// EditProfilesPublisher.
        /// </summary>
        int EditProfilesPublisher(PublisherFull pub, out string msg);

        /// <summary>
        /// Parameter names become element names in the request message, so renaming availableDate
        /// or expriedDate breaks existing callers even though the types stay the same.
        /// </summary>
        [OperationContract]
        /// <summary>
        /// PublisherRegPackage.
        /// </summary>
        int PublisherRegPackage(int pubId, DateTime availableDate, DateTime expriedDate);

        [OperationContract]
        /// <summary>
        /// DeletePublisher.
        /// </summary>
        int DeletePublisher(int pubId);


        // Service for Admin
        [OperationContract]
        /// <summary>
        /// AllAdmin.
        /// </summary>
        ICollection<Admin_ALL_Result> AllAdmin();

        [OperationContract]
        /// <summary>
        /// ListAdmin.
        /// </summary>
        ICollection<Admin_List_Result> ListAdmin(int startRow, string searchString);

        [OperationContract]
        /// <summary>
        /// AddNewAdmin.
        /// </summary>
        int AddNewAdmin(AdminFull admin, out string msg);

        [OperationContract]
        /// <summary>
        /// DeleteAdmin.
        /// </summary>
        int DeleteAdmin(int adId);

        /// <summary>
        /// Success is reported only through the bool. msg carries the explanation back to the
        /// caller in the same reply.
        /// </summary>
        [OperationContract]
        /// <summary>
        /// Login.
        /// </summary>
        bool Login(string uid, string pwd, out string msg);

        [OperationContract]
        /// <summary>
        /// ChangePwd.
        /// </summary>
        bool ChangePwd(ChangePassModel user, out string msg);

        [OperationContract]
        /// <summary>
        /// ResetPassword.
        /// </summary>
        int ResetPassword(string userName);

    }
}
