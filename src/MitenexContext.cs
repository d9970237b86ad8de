/*
 * Maps each typed call to one stored procedure run through DbHelper. Methods returning IEnumerable
 * go through Query and return a fully read list of the named row type; int methods go through
 * Execute and return the affected-row count. Arguments pass in the order written, as positional
 * placeholders, so each parameter list has to match the procedure's own order. ObjectParameter
 * arguments are the OUT values, and their Value is set before the method returns, for Query and
 * Execute alike. The class keeps no state or connection, so one instance serves any number of
 * calls.
 */
using System;
using System.Collections.Generic;
using System.Data.Objects;
using Mitenex.Business.Server.DAO;

namespace Mitenex.Business.Server
{
    /// <summary>
    /// One method per stored procedure, named and shaped as the services call it.
    /// </summary>
    public class MitenexContext
    {
        /// <summary>
        /// With no arguments the SQL is just "CALL Admin_ALL();" and every row becomes an
        /// Admin_ALL_Result.
        /// </summary>
        public IEnumerable<Admin_ALL_Result> Admin_ALL() { return DbHelper.Query<Admin_ALL_Result>("Admin_ALL"); }
        public int Admin_Add(Guid userId, string imgUrl, ObjectParameter returnId) { return DbHelper.Execute("Admin_Add", userId, imgUrl, returnId); }
        /// <summary>
        /// Two OUT values in one call: the trailing SELECT returns both in argument order, so
        /// userName.Value and rowEffected.Value are set together from one row.
        /// </summary>
        public int Admin_Delete(int adId, ObjectParameter userName, ObjectParameter rowEffected) { return DbHelper.Execute("Admin_Delete", adId, userName, rowEffected); }
        /// <summary>
        /// Admin_List_Result adds no properties; GetProperty finds the inherited ones, so the
        /// derived row fills just like Admin_ALL_Result.
        /// </summary>
        public IEnumerable<Admin_List_Result> Admin_List(int startRow, string searchString) { return DbHelper.Query<Admin_List_Result>("Admin_List", startRow, searchString); }
        /// <summary>
        /// gender binds as a bool; returnId.Value receives the OUT value.
        /// </summary>
        public int Member_Add(Guid userId, string firstName, string lastName, bool gender, ObjectParameter returnId) { return DbHelper.Execute("Member_Add", userId, firstName, lastName, gender, returnId); }
        /// <summary>
        /// An empty result set gives an empty list, not null.
        /// </summary>
        public IEnumerable<Member_All_Result> Member_All() { return DbHelper.Query<Member_All_Result>("Member_All"); }
        /// <summary>
        /// Runs through Query, so the rows the procedure selects come back as
        /// Member_ChangeAvatar_Result, matched by column name.
        /// </summary>
        public IEnumerable<Member_ChangeAvatar_Result> Member_ChangeAvatar(string userName, string type) { return DbHelper.Query<Member_ChangeAvatar_Result>("Member_ChangeAvatar", userName, type); }
        /// <summary>
        /// Same two-OUT pattern as Admin_Delete.
        /// </summary>
        public int Member_Delete(int memId, ObjectParameter userName, ObjectParameter rowEffected) { return DbHelper.Execute("Member_Delete", memId, userName, rowEffected); }
        /// <summary>
        /// A null cmnd binds as SQL NULL.
        /// </summary>
        public int Member_Edit(int memId, string firstName, string lastName, bool gender, string cmnd, ObjectParameter rowEffected) { return DbHelper.Execute("Member_Edit", memId, firstName, lastName, gender, cmnd, rowEffected); }
        /// <summary>
        /// A null birthday, or any null string here, binds as SQL NULL rather than being left out,
        /// so later placeholders keep their positions.
        /// </summary>
        public int Member_EditFull(string userName, string firstName, string lastName, bool gender, DateTime? birthday, string cmnd, string address, string phone, ObjectParameter rowEffected) { return DbHelper.Execute("Member_EditFull", userName, firstName, lastName, gender, birthday, cmnd, address, phone, rowEffected); }
        /// <summary>
        /// Returns a list even for one id; if the procedure selects no row the list is empty.
        /// </summary>
        public IEnumerable<Member_GetByMemId_Result> Member_GetByMemId(int memId) { return DbHelper.Query<Member_GetByMemId_Result>("Member_GetByMemId", memId); }
        /// <summary>
        /// Keyed by a userName string instead of the int id of Member_GetByMemId.
        /// </summary>
        public IEnumerable<Member_GetByUserName_Result> Member_GetByUserName(string userName) { return DbHelper.Query<Member_GetByUserName_Result>("Member_GetByUserName", userName); }
        public IEnumerable<Member_List_Result> Member_List(int startRow, string searchString) { return DbHelper.Query<Member_List_Result>("Member_List", startRow, searchString); }
        /// <summary>
        /// Page rows and page count come from one batch: rows are read first, then totalPage.Value
        /// is set from the trailing SELECT before the list is returned.
        /// </summary>
        public IEnumerable<Member_PointList_Result> Member_PointList(string userName, int currentPage, ObjectParameter totalPage) { return DbHelper.Query<Member_PointList_Result>("Member_PointList", userName, currentPage, totalPage); }
        /// <summary>
        /// Only the affected count and rowEffected.Value come back.
        /// </summary>
        public int Member_RemoveSubcribe(int subId, ObjectParameter rowEffected) { return DbHelper.Execute("Member_RemoveSubcribe", subId, rowEffected); }
        public IEnumerable<Member_SubcribeList_Result> Member_SubcribeList(string userName, int currentPage, ObjectParameter totalPage) { return DbHelper.Query<Member_SubcribeList_Result>("Member_SubcribeList", userName, currentPage, totalPage); }
        /// <summary>
        /// Both dates bind as DateTime values, availableDate first; returnId.Value receives the OUT
        /// value.
        /// </summary>
        public int Publisher_Add(Guid userId, DateTime availableDate, DateTime expriedDate, string companyName, string companyDes, ObjectParameter returnId) { return DbHelper.Execute("Publisher_Add", userId, availableDate, expriedDate, companyName, companyDes, returnId); }
        /// <summary>
        /// A plain Query with no arguments and no OUT value.
        /// </summary>
        public IEnumerable<Publisher_All_Result> Publisher_All() { return DbHelper.Query<Publisher_All_Result>("Publisher_All"); }
        /// <summary>
        /// Same two-OUT pattern as Admin_Delete.
        /// </summary>
        public int Publisher_Delete(int pubId, ObjectParameter userName, ObjectParameter rowEffected) { return DbHelper.Execute("Publisher_Delete", pubId, userName, rowEffected); }
        /// <summary>
        /// Eight values plus rowEffected; any null string, such as facebook or logoLink, binds as
        /// SQL NULL.
        /// </summary>
        public int Publisher_Edit(int pubId, DateTime availableDate, DateTime expriedDate, string companyName, string companyDes, string cmnd, string logoLink, string facebook, ObjectParameter rowEffected) { return DbHelper.Execute("Publisher_Edit", pubId, availableDate, expriedDate, companyName, companyDes, cmnd, logoLink, facebook, rowEffected); }
        /// <summary>
        /// pubName is a string key here, where Publisher_Edit takes an int pubId.
        /// </summary>
        public IEnumerable<Publisher_GetNewComment_Result> Publisher_GetNewComment(string pubName) { return DbHelper.Query<Publisher_GetNewComment_Result>("Publisher_GetNewComment", pubName); }
        /// <summary>
        /// Query keyed by the same pubName string.
        /// </summary>
        public IEnumerable<Publisher_GetSubcribers_Result> Publisher_GetSubcribers(string pubName) { return DbHelper.Query<Publisher_GetSubcribers_Result>("Publisher_GetSubcribers", pubName); }
        public IEnumerable<Publisher_List_Result> Publisher_List(int startRow, string searchString) { return DbHelper.Query<Publisher_List_Result>("Publisher_List", startRow, searchString); }
        /// <summary>
        /// rowEffected.Value is filled from the procedure's OUT value; the int returned is
        /// RecordsAffected from the reader.
        /// </summary>
        public int Publisher_RegPackage(int pubId, DateTime availableDate, DateTime expriedDate, ObjectParameter rowEffected) { return DbHelper.Execute("Publisher_RegPackage", pubId, availableDate, expriedDate, rowEffected); }
        /// <summary>
        /// publisherId and mediaTypeId are strings here, so they bind as text rather than numbers;
        /// returnId.Value receives the OUT value.
        /// </summary>
        public int Advertise_Add(string title, string productName, string description, string publisherId, string mediaTypeId, string previewImg, string shortDes, ObjectParameter returnId) { return DbHelper.Execute("Advertise_Add", title, productName, description, publisherId, mediaTypeId, previewImg, shortDes, returnId); }
        /// <summary>
        /// No OUT value, so the affected count is the only result.
        /// </summary>
        public int Advertise_Delete(int advId) { return DbHelper.Execute("Advertise_Delete", advId); }
        public int Advertise_DeleteComment(int commentId, ObjectParameter rowEffected) { return DbHelper.Execute("Advertise_DeleteComment", commentId, rowEffected); }
        /// <summary>
        /// The argument order is advId, title, description, shortDes, productName, which differs
        /// from Advertise_Add; the placeholders follow this order.
        /// </summary>
        public int Advertise_Edit(int advId, string title, string description, string shortDes, string productName) { return DbHelper.Execute("Advertise_Edit", advId, title, description, shortDes, productName); }
        /// <summary>
        /// Maps all fourteen Advertise_Get_Result columns; a NULL Rate column keeps Rate null.
        /// </summary>
        public IEnumerable<Advertise_Get_Result> Advertise_Get(int advId) { return DbHelper.Query<Advertise_Get_Result>("Advertise_Get", advId); }
        public IEnumerable<Advertise_GetAdvByPublisherId_Result> Advertise_GetAdvByPublisherId(int pubId, int startRow, int elementQ, int orderBy) { return DbHelper.Query<Advertise_GetAdvByPublisherId_Result>("Advertise_GetAdvByPublisherId", pubId, startRow, elementQ, orderBy); }
        /// <summary>
        /// A null searchString binds as SQL NULL; totalPage.Value is set after the rows are read.
        /// </summary>
        public IEnumerable<Advertise_GetByCatId_Result> Advertise_GetByCatId(int currentPage, string searchString, int catId, ObjectParameter totalPage) { return DbHelper.Query<Advertise_GetByCatId_Result>("Advertise_GetByCatId", currentPage, searchString, catId, totalPage); }
        public IEnumerable<Advertise_GetComment_Result> Advertise_GetComment(int advId) { return DbHelper.Query<Advertise_GetComment_Result>("Advertise_GetComment", advId); }
        /// <summary>
        /// Query&lt;string&gt; keeps only the first column of each row as text, and a NULL becomes
        /// a null entry.
        /// </summary>
        public IEnumerable<string> Advertise_GetDelImg(int advId) { return DbHelper.Query<string>("Advertise_GetDelImg", advId); }
        public IEnumerable<Advertise_GetImage_Result> Advertise_GetImage(int advId) { return DbHelper.Query<Advertise_GetImage_Result>("Advertise_GetImage", advId); }
        /// <summary>
        /// The OUT parameter named type is filled alongside the link rows.
        /// </summary>
        public IEnumerable<Advertise_GetLink_Result> Advertise_GetLink(int advId, ObjectParameter type) { return DbHelper.Query<Advertise_GetLink_Result>("Advertise_GetLink", advId, type); }
        public IEnumerable<Advertise_GetMedia_Result> Advertise_GetMedia(int advId) { return DbHelper.Query<Advertise_GetMedia_Result>("Advertise_GetMedia", advId); }
        /// <summary>
        /// Five arguments with userName first and searchString last; a null searchString is allowed
        /// and binds as NULL.
        /// </summary>
        public IEnumerable<Advertise_GetPubAds_Result> Advertise_GetPubAds(string userName, int startRow, int elementQ, int orderBy, string searchString) { return DbHelper.Query<Advertise_GetPubAds_Result>("Advertise_GetPubAds", userName, startRow, elementQ, orderBy, searchString); }
        /// <summary>
        /// Execute only: any rows the procedure selects are not read into anything, and the
        /// affected count is returned.
        /// </summary>
        public int Advertise_Like(int advId, string userName) { return DbHelper.Execute("Advertise_Like", advId, userName); }
        public IEnumerable<Advertise_List_Result> Advertise_List(int startRow, int elementQ, int orderBy, string searchString) { return DbHelper.Query<Advertise_List_Result>("Advertise_List", startRow, elementQ, orderBy, searchString); }
        public int Advertise_Rate(int advId, string userName, double star) { return DbHelper.Execute("Advertise_Rate", advId, userName, star); }
        public IEnumerable<Advertise_Search_Result> Advertise_Search(string searchString) { return DbHelper.Query<Advertise_Search_Result>("Advertise_Search", searchString); }
        /// <summary>
        /// Runs through Query, so the procedure's selected rows come back as
        /// Advertise_SendComment_Result, which shares Advertise_GetComment_Result's columns.
        /// </summary>
        public IEnumerable<Advertise_SendComment_Result> Advertise_SendComment(int advId, string userName, string content) { return DbHelper.Query<Advertise_SendComment_Result>("Advertise_SendComment", advId, userName, content); }
        public int Advertise_Subcribe(int advId, string userName) { return DbHelper.Execute("Advertise_Subcribe", advId, userName); }
        /// <summary>
        /// type is a string selector passed through unchanged.
        /// </summary>
        public IEnumerable<Advertise_TOP_Result> Advertise_TOP(string type) { return DbHelper.Query<Advertise_TOP_Result>("Advertise_TOP", type); }
        /// <summary>
        /// Query rather than Execute, so any row the procedure selects becomes an
        /// Advertise_ViewAdv_Result with Point and TotalPoint.
        /// </summary>
        public IEnumerable<Advertise_ViewAdv_Result> Advertise_ViewAdv(string userName, int advId) { return DbHelper.Query<Advertise_ViewAdv_Result>("Advertise_ViewAdv", userName, advId); }
        /// <summary>
        /// One mapping per call, advId then catId, with returnId as OUT.
        /// </summary>
        public int CatMap_Add(int advId, int catId, ObjectParameter returnId) { return DbHelper.Execute("CatMap_Add", advId, catId, returnId); }
        /// <summary>
        /// A Query with an OUT value: rows come from the procedure's result set and
        /// rowEffected.Value from the trailing SELECT.
        /// </summary>
        public IEnumerable<CatMap_GetByAdv_Result> CatMap_GetByAdv(int advId, ObjectParameter rowEffected) { return DbHelper.Query<CatMap_GetByAdv_Result>("CatMap_GetByAdv", advId, rowEffected); }
        public int Media_Add(int advId, string mediaLink, ObjectParameter returnId) { return DbHelper.Execute("Media_Add", advId, mediaLink, returnId); }
        /// <summary>
        /// Same Query-plus-OUT shape as CatMap_GetByAdv.
        /// </summary>
        public IEnumerable<Media_GetByAdv_Result> Media_GetByAdv(int advId, ObjectParameter rowEffected) { return DbHelper.Query<Media_GetByAdv_Result>("Media_GetByAdv", advId, rowEffected); }
        /// <summary>
        /// hide and spam bind as two booleans, in that order.
        /// </summary>
        public int Comment_Edit(int commentId, bool hide, bool spam, ObjectParameter rowEffected) { return DbHelper.Execute("Comment_Edit", commentId, hide, spam, rowEffected); }
        public IEnumerable<Comment_GetByAdv_Result> Comment_GetByAdv(int advId) { return DbHelper.Query<Comment_GetByAdv_Result>("Comment_GetByAdv", advId); }
        /// <summary>
        /// A null iconPath binds as SQL NULL; returnId.Value holds the OUT value.
        /// </summary>
        public int Category_Add(string name, string description, string iconPath, ObjectParameter returnId) { return DbHelper.Execute("Category_Add", name, description, iconPath, returnId); }
        /// <summary>
        /// Category_All_Result inherits its properties, which GetProperty still finds.
        /// </summary>
        public IEnumerable<Category_All_Result> Category_All() { return DbHelper.Query<Category_All_Result>("Category_All"); }
        /// <summary>
        /// Only rowEffected.Value and the affected count come back.
        /// </summary>
        public int Category_Delete(int catId, ObjectParameter rowEffected) { return DbHelper.Execute("Category_Delete", catId, rowEffected); }
        public int Category_Edit(int catId, string name, string description, string iconPath, ObjectParameter rowEffected) { return DbHelper.Execute("Category_Edit", catId, name, description, iconPath, rowEffected); }
        /// <summary>
        /// A single id still returns a list, empty if no row is selected.
        /// </summary>
        public IEnumerable<Category_Get_Result> Category_Get(int catId) { return DbHelper.Query<Category_Get_Result>("Category_Get", catId); }
        public IEnumerable<Category_List_Result> Category_List(int startRow, string searchString) { return DbHelper.Query<Category_List_Result>("Category_List", startRow, searchString); }
        /// <summary>
        /// Paging by currentPage, with totalPage filled after the rows, as in Advertise_GetByCatId.
        /// </summary>
        public IEnumerable<Category_Search_Result> Category_Search(int currentPage, string searchString, ObjectParameter totalPage) { return DbHelper.Query<Category_Search_Result>("Category_Search", currentPage, searchString, totalPage); }
        /// <summary>
        /// Unlike Channel_Edit, the link comes first and pubId second.
        /// </summary>
        public int Channel_ChangeCover(string coverLink, int pubId) { return DbHelper.Execute("Channel_ChangeCover", coverLink, pubId); }
        public int Channel_ChangeLogo(string logoLink, int pubId) { return DbHelper.Execute("Channel_ChangeLogo", logoLink, pubId); }
        public int Channel_Edit(int pubId, string companyName, string phone, string facebook, string address, ObjectParameter rowEffected) { return DbHelper.Execute("Channel_Edit", pubId, companyName, phone, facebook, address, rowEffected); }
        /// <summary>
        /// Channel_GetByPubId_Result rows are filled by column name like every other Query here.
        /// </summary>
        public IEnumerable<Channel_GetByPubId_Result> Channel_GetByPubId(int pubId) { return DbHelper.Query<Channel_GetByPubId_Result>("Channel_GetByPubId", pubId); }
        /// <summary>
        /// Looks up by a userId Guid rather than by pubId.
        /// </summary>
        public IEnumerable<Channel_GetCurrentChanel_Result> Channel_GetCurrentChanel(Guid userId) { return DbHelper.Query<Channel_GetCurrentChanel_Result>("Channel_GetCurrentChanel", userId); }
        /// <summary>
        /// Keyed by a pubName string; only the affected count returns.
        /// </summary>
        public int Channel_UpdateAbout(string pubName, string about) { return DbHelper.Execute("Channel_UpdateAbout", pubName, about); }
        public IEnumerable<Gallery_GetByPub_Result> Gallery_GetByPub(string pubName) { return DbHelper.Query<Gallery_GetByPub_Result>("Gallery_GetByPub", pubName); }
        public IEnumerable<Gallery_GetByPubId_Result> Gallery_GetByPubId(int pubId) { return DbHelper.Query<Gallery_GetByPubId_Result>("Gallery_GetByPubId", pubId); }
        /// <summary>
        /// pubName, imgLink, then advId; the int returned is the affected count.
        /// </summary>
        public int Gallery_InsertImg(string pubName, string imgLink, int advId) { return DbHelper.Execute("Gallery_InsertImg", pubName, imgLink, advId); }
        /// <summary>
        /// mime is the fourth value, just before returnId.
        /// </summary>
        public int MediaType_Add(string name, string description, string iconPath, string mime, ObjectParameter returnId) { return DbHelper.Execute("MediaType_Add", name, description, iconPath, mime, returnId); }
        /// <summary>
        /// A plain Query with no arguments.
        /// </summary>
        public IEnumerable<MediaType_All_Result> MediaType_All() { return DbHelper.Query<MediaType_All_Result>("MediaType_All"); }
        public int MediaType_Delete(int mediaTypeId, ObjectParameter rowEffected) { return DbHelper.Execute("MediaType_Delete", mediaTypeId, rowEffected); }
        public int MediaType_Edit(int mediaTypeId, string name, string description, string iconPath, string mime, ObjectParameter rowEffected) { return DbHelper.Execute("MediaType_Edit", mediaTypeId, name, description, iconPath, mime, rowEffected); }
        /// <summary>
        /// startRow then searchString, the same order as the other *_List calls.
        /// </summary>
        public IEnumerable<MediaType_List_Result> MediaType_List(int startRow, string searchString) { return DbHelper.Query<MediaType_List_Result>("MediaType_List", startRow, searchString); }
        /// <summary>
        /// quantity is int?, so a null quantity binds as SQL NULL instead of 0.
        /// </summary>
        public int Product_Add(string name, string description, int score, string productImg, int? quantity, ObjectParameter returnId) { return DbHelper.Execute("Product_Add", name, description, score, productImg, quantity, returnId); }
        public IEnumerable<Product_All_Result> Product_All() { return DbHelper.Query<Product_All_Result>("Product_All"); }
        public int Product_Delete(int pId, ObjectParameter rowEffected) { return DbHelper.Execute("Product_Delete", pId, rowEffected); }
        /// <summary>
        /// Same value order as Product_Add, with pId first and rowEffected last.
        /// </summary>
        public int Product_Edit(int pId, string name, string description, int score, string productImg, int? quantity, ObjectParameter rowEffected) { return DbHelper.Execute("Product_Edit", pId, name, description, score, productImg, quantity, rowEffected); }
        public IEnumerable<Product_List_Result> Product_List(int startRow, string searchString) { return DbHelper.Query<Product_List_Result>("Product_List", startRow, searchString); }
        /// <summary>
        /// The lower-case "get" in the procedure name is passed as written; MySQL routine names are
        /// not case-sensitive.
        /// </summary>
        public IEnumerable<Product_getById_Result> Product_getById(int pId) { return DbHelper.Query<Product_getById_Result>("Product_getById", pId); }
        /// <summary>
        /// errorMessage.Value comes back from the trailing SELECT, null if the procedure left it
        /// NULL.
        /// </summary>
        public int Exchangelog_AddNewOrderDetail(int orderId, int pId, int quantity, ObjectParameter errorMessage) { return DbHelper.Execute("Exchangelog_AddNewOrderDetail", orderId, pId, quantity, errorMessage); }
        /// <summary>
        /// memId.Value is the only lookup result; no row set is read.
        /// </summary>
        public int Exchangelog_GetMemIdByUsername(string userName, ObjectParameter memId) { return DbHelper.Execute("Exchangelog_GetMemIdByUsername", userName, memId); }
        /// <summary>
        /// Rows are keyed by the orderId alone.
        /// </summary>
        public IEnumerable<Exchangelog_ListOrderDetailByOrderId_Result> Exchangelog_ListOrderDetailByOrderId(int orderId) { return DbHelper.Query<Exchangelog_ListOrderDetailByOrderId_Result>("Exchangelog_ListOrderDetailByOrderId", orderId); }
        /// <summary>
        /// returnId.Value is set from the OUT value after the CALL.
        /// </summary>
        public int MemOrder_AddNewOrder(int memId, ObjectParameter returnId) { return DbHelper.Execute("MemOrder_AddNewOrder", memId, returnId); }
        /// <summary>
        /// searchDate is passed as a string, not a DateTime; status and type bind as ints.
        /// </summary>
        public IEnumerable<MemOrder_List_Result> MemOrder_List(int startRow, string searchString, string searchDate, int status, int type) { return DbHelper.Query<MemOrder_List_Result>("MemOrder_List", startRow, searchString, searchDate, status, type); }
        /// <summary>
        /// DbHelper converts result.Value to result's ParameterType, e.g. a 64-bit integer into int
        /// if it is declared that way.
        /// </summary>
        public int MemOrder_UpdateStatus(int orderId, int status, ObjectParameter result) { return DbHelper.Execute("MemOrder_UpdateStatus", orderId, status, result); }
        /// <summary>
        /// The method name differs from its result type User_Newsest_Result; columns still map by
        /// property name.
        /// </summary>
        public IEnumerable<User_Newsest_Result> Statistic_NewestUser() { return DbHelper.Query<User_Newsest_Result>("Statistic_NewestUser"); }
        public IEnumerable<User_Statistic_Result> Statistic_User(int year) { return DbHelper.Query<User_Statistic_Result>("Statistic_User", year); }
        /// <summary>
        /// No arguments; every selected row becomes a Statistic_HitsAds_Result.
        /// </summary>
        public IEnumerable<Statistic_HitsAds_Result> Statistic_HitsAds() { return DbHelper.Query<Statistic_HitsAds_Result>("Statistic_HitsAds"); }
        public IEnumerable<Statistic_ViewLikeRate_Result> Statistic_ViewLikeRate() { return DbHelper.Query<Statistic_ViewLikeRate_Result>("Statistic_ViewLikeRate"); }
        /// <summary>
        /// The procedure is called Statistic_LikeViewHits while the row type is
        /// Statistic_likeViewHits_Result; only the column-to-property names must match exactly.
        /// </summary>
        public IEnumerable<Statistic_likeViewHits_Result> Statistic_LikeViewHits(int year) { return DbHelper.Query<Statistic_likeViewHits_Result>("Statistic_LikeViewHits", year); }
        /// <summary>
        /// from and to bind as DateTime values, in that order.
        /// </summary>
        public IEnumerable<Statistic_Details_Result> Statistic_Details(DateTime from, DateTime to) { return DbHelper.Query<Statistic_Details_Result>("Statistic_Details", from, to); }
        public IEnumerable<Statistic_CountAdsHitUser_Result> Statistic_CountAdsHitUser() { return DbHelper.Query<Statistic_CountAdsHitUser_Result>("Statistic_CountAdsHitUser"); }
        /// <summary>
        /// Query&lt;string&gt; again: one text entry per row from the first column, with NULL
        /// giving a null entry.
        /// </summary>
        public IEnumerable<string> Email_GetForBroadcast() { return DbHelper.Query<string>("Email_GetForBroadcast"); }
    }
}
