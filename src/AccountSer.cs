/*
 * Manages member, publisher and admin accounts by combining ASP.NET Membership and Roles with
 * stored procedures, all called through one MitenexContext that the service instance holds.
 * Creating an account runs in a fixed order: the Membership user is created, it is added to its
 * role, and then the profile row is written, keyed by the provider key as a Guid. If that profile
 * write throws, the Membership user is deleted again. Deleting runs the other way round: the
 * procedure removes the row and returns the user name, and only then are the role link and the
 * Membership user removed. Most procedure results come back through ObjectParameter outputs that
 * are read after the call returns.
 */
using System.Web.Security;
using System.Collections.Generic;
using System.Linq;
using Mitenex.Business.Server.Model;
using System.Data.Objects;
using System.ServiceModel.Activation;

namespace Mitenex.Business.Server
{
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public class AccountSer : IAccountSer
    {
        /// <summary>
        /// Created once per service instance and shared by every method, so all procedure calls
        /// made through one instance use the same context.
        /// </summary>
        private readonly MitenexContext context;

        public AccountSer()
        {
            context = new MitenexContext();
        }

        /// <summary>
        /// Returns 1 when a new password was stored and mailed, and 0 when the user name is unknown
        /// or ChangePassword refuses the change. The password from the provider's reset is used
        /// only as the old password for ChangePassword, so the user ends up with a password
        /// generated here and not the provider's.
        /// </summary>
        public int ResetPassword(string userName)
        {
            MembershipUser user = Membership.GetUser(userName);
            if (user == null) return 0;
            // Now reset the password and get the new temp password
            string tmpPassword = user.ResetPassword();

            // Now that we have the TEMP password lets use it to reset back
            // to a new random password in one fell swoop, and mail it to the user
            string newPassword = Membership.GeneratePassword(System.Math.Max(14, Membership.MinRequiredPasswordLength), Membership.MinRequiredNonAlphanumericCharacters);
            // newPassword is at least 14 characters long and grows to the provider's minimum
            // length when that is larger: a minimum of 7 gives 14 characters, and a minimum of 20
            // gives 20. The mail is sent only after ChangePassword succeeds, so a password that
            // was never stored is not mailed.
            if (user.ChangePassword(tmpPassword, newPassword))
            {
                new Utilities().SendMail(user.Email, "Mật khẩu mới của bạn:\n" + newPassword, "Mật Khẩu Mới");
                return 1;
            }
            else
            {
                return 0;
            }
        }

        //***************Update Pacakge Pubid***************
        public int PublisherRegPackage(int pubId, System.DateTime availableDate, System.DateTime expriedDate)
        {
            // RowEffected is an output parameter of the procedure, and its value is read only
            // after the call has returned. That value is passed back unchanged as the method's
            // result.
            var effectedrow = new ObjectParameter("RowEffected", typeof(int));
            context.Publisher_RegPackage(pubId,availableDate,expriedDate, effectedrow);
            var result = (int)effectedrow.Value;
            return result;
        }
        //***************REMOVE SUBCRIBE***************

        public int RemoveSubcribe(int subId)
        {
            var effectedrow = new ObjectParameter("RowEffected", typeof(int));
            context.Member_RemoveSubcribe(subId, effectedrow);
            return (int)effectedrow.Value;
        }
        //***************GET SUB LIST***************

        public ICollection<Member_SubcribeList_Result> GetSubcribeList(string userName, int currentPage, out int totalPage)
        {
            // The procedure sets TotalPage only after its rows have been read to the end, so
            // ToList must run before numpage.Value is read. Reading the value earlier would not
            // give the page count.
            var numpage = new ObjectParameter("TotalPage", typeof(int));
            var subList = context.Member_SubcribeList(userName, currentPage, numpage).ToList();
            totalPage = (int)numpage.Value;
            return subList;
        }

        //****************CHANGE AVATAR*****************
        public Member_ChangeAvatar_Result ChangeAvatar(string userName, string type)
        {
            // Single throws unless the procedure returns exactly one row, so an unknown user name
            // ends in an exception instead of null.
            return context.Member_ChangeAvatar(userName, type).Single();
        }
        //****************ERROR MESSAGE*****************
        private string GetErrorMessage(MembershipCreateStatus status)
        {
            // Turns a creation failure status into a message for the user. Statuses without a case
            // of their own, such as DuplicateProviderUserKey and InvalidProviderUserKey, get the
            // generic text.
            switch (status)
            {
                case MembershipCreateStatus.DuplicateUserName:
                    return "Tài Khoản Này Đã Tồn Tại. Xin Hãy Dùng Tài Khoản Khác.";

                case MembershipCreateStatus.DuplicateEmail:
                    return "Email Này Đã Tồn Tại. Xin Hãy Dùng Email Khác.";

                case MembershipCreateStatus.InvalidPassword:
                    return "Mật Khẩu Không Hợp Lệ. Xin Hãy Dùng Mật Khẩu Khác.";

                case MembershipCreateStatus.InvalidEmail:
                    return "Email Không Hợp Lệ. Xin Kiểm Tra Lại Cho Chính Xác.";

                case MembershipCreateStatus.InvalidAnswer:
                    return "The password retrieval answer provided is invalid. Please check the value and try again.";

                case MembershipCreateStatus.InvalidQuestion:
                    return "The password retrieval question provided is invalid. Please check the value and try again.";

                case MembershipCreateStatus.InvalidUserName:
                    return "Tài Khoản Không Hợp Lệ. Xin Kiểm Tra Lại Cho Chính Xác.";

                case MembershipCreateStatus.ProviderError:
                    return "The authentication provider returned an error. Please verify your entry and try again. If the problem persists, please contact your system administrator.";

                case MembershipCreateStatus.UserRejected:
                    return "The user creation request has been canceled. Please verify your entry and try again. If the problem persists, please contact your system administrator.";

                default:
                    return "An unknown error occurred. Please verify your entry and try again. If the problem persists, please contact your system administrator.";
            }
        }


        //*********************GET POINT LIST***********************
        public ICollection<Member_PointList_Result> GetPointList(string userName, int currentPage, out int totalPage)
        {
            // As in GetSubcribeList, the rows are read in full before TotalPage is read, because
            // the output parameter is set only once the result has been consumed.
            var numpage = new ObjectParameter("TotalPage", typeof (int));
            var pointList = context.Member_PointList(userName, currentPage, numpage).ToList();
            totalPage = (int) numpage.Value;
            return pointList;
        }


        public Member_GetByUserName_Result GetMemberByUserName(string userName)
        {
            // Throws unless exactly one member row matches the user name.
            return context.Member_GetByUserName(userName).Single();
        }

        public Member_GetByMemId_Result GetMemberById(int memId)
        {
            // Throws unless exactly one member row matches memId.
            return context.Member_GetByMemId(memId).Single();
        }

        public ICollection<Member_All_Result> AllMembers()
        {
            var list = context.Member_All().ToList();
            return list;
        }

        
        public ICollection<Member_List_Result> ListMembers(int startRow, string searchString)
        {
            var list = context.Member_List(startRow,searchString).ToList();
            return list;
        }


        //***************Add New Member***************

        public int AddNewMember(MemberFull mem, out string msg)
        {
            int memId;
            // CreateUser throws MembershipCreateUserException for a rejected name, email or
            // password, and the first outer catch turns that into a message and a return of 0.
            // Exceptions of other types, including the one rethrown after the profile write fails,
            // pass on to the caller unless they are HttpException.
            try
            {
                MembershipUser newUser = Membership.CreateUser(mem.UserName, mem.Password, mem.Email);
                // The profile row is linked to the account through this key, so the key must be a
                // Guid or the cast throws.
                var userId = (System.Guid)newUser.ProviderUserKey;
                Roles.AddUserToRole(mem.UserName, "Member");
                var outputMemId = new ObjectParameter("ReturnId", typeof(int));
                try
                {
                    context.Member_Add(userId, mem.FirstName, mem.LastName, mem.Gender, outputMemId);
                }
                catch
                {
                    // No row for the new account: take the account back so that the name can be used again
                    Membership.DeleteUser(mem.UserName, true);
                    // A bare throw keeps the original exception and its stack trace, so the caller
                    // sees the failure of Member_Add and not the cleanup.
                    throw;
                }
                msg = "Create New Member Sucessfull !!!";
                // ReturnId from the procedure becomes the return value, while the handled failure
                // cases below return 0.
                memId = (int)outputMemId.Value;
            }
            catch (MembershipCreateUserException e)
            {
               msg = GetErrorMessage(e.StatusCode);
               memId = 0;
            }
            catch (System.Web.HttpException ex)
            {
                msg = ex.Message;
                memId = 0;
            }
            return memId;

        }
        //***************Edit Member Profiles***************

        public int EditProfilesMember(MemberFull mem, out string msg)
        {
            // The email check has three outcomes. If no account uses the email, the Membership
            // record takes it. If this same user already holds it, Membership is left unchanged.
            // If another account holds it, the method stops with 0 and a message before any
            // profile write. Because the Membership email is saved before Member_Edit runs, it
            // stays changed even when the edit then reports zero rows.
            if (Membership.GetUserNameByEmail(mem.Email) == null)
            {
                MembershipUser user = Membership.GetUser(mem.UserName);
                if (user != null)
                {
                    user.Email = mem.Email;
                    Membership.UpdateUser(user);
                }
            }
            else
            {
                if (!Membership.GetUserNameByEmail(mem.Email).Equals(mem.UserName))
                {
                    msg = "Email đã tồn tại trong hệ thống. Xin sử dụng email cũ hoặc đổi email khác và thử lại.";
                    return 0;
                }
            }
            var effectedrow = new ObjectParameter("RowEffected", typeof(int));
            context.Member_Edit(mem.MemId, mem.FirstName, mem.LastName, mem.Gender, mem.CMND, effectedrow);
            var result = (int)effectedrow.Value;
            // A row count of zero means that no profile row matched MemId, and the message then
            // asks the user to reload the page. Otherwise msg is empty.
            msg = result == 0 ? "Tài khoản này không tồn tại hoặc đã bị xóa trước đó. Hãy f5 lại để cập nhật thông tin chính xác hiện tại." : "";
            return result;
        }

        /// <summary>
        /// Follows the same email rule as EditProfilesMember, but it finds the profile by user name
        /// instead of MemId and also writes birthday, address and phone.
        /// </summary>
        public int EditFullProfilesMember(MemberFull mem, out string msg)
        {
            if (Membership.GetUserNameByEmail(mem.Email) == null)
            {
                MembershipUser user = Membership.GetUser(mem.UserName);
                if (user != null)
                {
                    user.Email = mem.Email;
                    Membership.UpdateUser(user);
                }
            }
            else
            {
                if (!Membership.GetUserNameByEmail(mem.Email).Equals(mem.UserName))
                {
                    msg = "Email đã tồn tại trong hệ thống. Xin sử dụng email cũ hoặc đổi email khác và thử lại.";
                    return 0;
                }
            }
            var effectedrow = new ObjectParameter("RowEffected", typeof(int));
            context.Member_EditFull(mem.UserName, mem.FirstName, mem.LastName, mem.Gender, mem.Birthday, mem.CMND, mem.Address,mem.Phone, effectedrow);
            var result = (int)effectedrow.Value;
            // A missing profile is reported as -1, so callers can tell it apart from the 0
            // returned when another account holds the email. A deleted account gives -1, and a
            // taken email gives 0.
            if (result == 0)
            {
                result = -1;
                msg = "Tài khoản này không tồn tại hoặc bị xóa bởi người quản trị. Xin hãy liên hệ với quản trị và đăng nhập lại vào hệ thống";
            }
            else
            {
                msg = "";
            }
            return result;
        }
        //***************Delete Member***************

        public int DeleteMember(int memId)
        {
            // The procedure deletes the profile row and returns its user name through an output
            // parameter. A null name means that no row had this memId, and the method then returns
            // 0 without touching Membership. Otherwise the Member role link and the Membership
            // user, with all related data, are removed afterwards, and the procedure's row count
            // is returned.
            var effectedrow = new ObjectParameter("RowEffected", typeof(int));
            var outputUserName = new ObjectParameter("userName", typeof(string));
            context.Member_Delete(memId, outputUserName, effectedrow);
            var userName = (string)outputUserName.Value;

            if (userName == null) return 0;
            Roles.RemoveUserFromRole(userName, "Member");
            Membership.DeleteUser(userName, true);
            return (int)effectedrow.Value;
        }

        public ICollection<Publisher_All_Result> AllPublishers()
        {
            var list = context.Publisher_All().ToList();
            return list;
        }

        public ICollection<Publisher_List_Result> ListPublishers(int startRow, string searchString)
        {
            var list = context.Publisher_List(startRow,searchString).ToList();
            return list;
        }


        //***************Add New Publisher***************

        public int AddNewPublisher(PublisherFull pub, out string msg)
        {
            int pubId;
            // Follows AddNewMember step for step: it creates the user, adds it to the Publisher
            // role, writes the profile through Publisher_Add, and deletes the user again if that
            // write throws.
            try
            {
                MembershipUser newUser = Membership.CreateUser(pub.UserName, pub.Password, pub.Email);
                var userId = (System.Guid)newUser.ProviderUserKey;
                Roles.AddUserToRole(pub.UserName, "Publisher");
                var outputPubId = new ObjectParameter("ReturnId", typeof(int));
                try
                {
                    context.Publisher_Add(userId,pub.AvailableDate,pub.ExpriedDate, pub.CompanyName,pub.CompanyDes, outputPubId);
                }
                catch
                {
                    // No row for the new account: take the account back so that the name can be used again
                    Membership.DeleteUser(pub.UserName, true);
                    throw;
                }
                msg = "Create New Publisher Sucessfull !!!";
                pubId = (int)outputPubId.Value;
            }
            catch (MembershipCreateUserException e)
            {
                msg = GetErrorMessage(e.StatusCode);
                pubId = 0;
            }
            catch (System.Web.HttpException ex)
            {
                msg = ex.Message;
                pubId = 0;
            }
            return pubId;

        }
        //***************Edit Publishers Profiles***************

        public int EditProfilesPublisher(PublisherFull pub, out string msg)
        {
            // Uses the same three-way email rule as EditProfilesMember, with English messages, and
            // finds the profile by PubId.
            if (Membership.GetUserNameByEmail(pub.Email) == null)
            {
                MembershipUser user = Membership.GetUser(pub.UserName);
                if (user != null)
                {
                    user.Email = pub.Email;
                    Membership.UpdateUser(user);
                }
            }
            else
            {
                if (!Membership.GetUserNameByEmail(pub.Email).Equals(pub.UserName))
                {
                    msg = "The e-mail address that you entered is already in use. Please enter a different or keep old e-mail address.";
                    return 0;
                }
            }
            var effectedrow = new ObjectParameter("RowEffected", typeof(int));
            context.Publisher_Edit(pub.PubId,pub.AvailableDate,pub.ExpriedDate, pub.CompanyName,pub.CompanyDes,pub.CMND,pub.LogoLink,pub.Facebook, effectedrow);
            var result = (int)effectedrow.Value;
            // Zero affected rows means no publisher row matched PubId, and that case is the only
            // one that gets a message.
            msg = result == 0 ? "That account may be deleted before. Please f5 to update correct information." : "";
            return result;
        }

        //***************Delete Publisher***************
        public int DeletePublisher(int pubId)
        {
            // Works in the same order as DeleteMember: the row is removed first, and then the
            // Publisher role link and the Membership user.
            var effectedrow = new ObjectParameter("RowEffected", typeof(int));
            var outputUserName = new ObjectParameter("userName", typeof(string));
            context.Publisher_Delete(pubId,outputUserName ,effectedrow);
            var userName = (string)outputUserName.Value;
            if (userName == null) return 0;
            Roles.RemoveUserFromRole(userName, "Publisher");
            Membership.DeleteUser(userName, true);
            return (int)effectedrow.Value;
        }


        public ICollection<Admin_ALL_Result> AllAdmin()
        {
            var list = context.Admin_ALL().ToList();
            return list;
        }

        public ICollection<Admin_List_Result> ListAdmin(int startRow, string searchString)
        {
            var list = context.Admin_List(startRow,searchString).ToList();
            return list;
        }


        //***************Add New Admin***************

        public int AddNewAdmin(AdminFull admin, out string msg)
        {
            int adId;
            // Follows AddNewMember, using the Admin role and Admin_Add for the profile row.
            try
            {
                MembershipUser newUser = Membership.CreateUser(admin.UserName, admin.Password, admin.Email);
                var userId = (System.Guid)newUser.ProviderUserKey;
                Roles.AddUserToRole(admin.UserName, "Admin");
                var outputAdId = new ObjectParameter("ReturnId", typeof(int));
                try
                {
                    context.Admin_Add(userId,admin.ImgUrl, outputAdId);
                }
                catch
                {
                    // No row for the new account: take the account back so that the name can be used again
                    Membership.DeleteUser(admin.UserName, true);
                    throw;
                }
                msg = "Create New Admin Sucessfull !!!";
                adId = (int)outputAdId.Value;
            }
            catch (MembershipCreateUserException e)
            {
                msg = GetErrorMessage(e.StatusCode);
                adId = 0;
            }
            catch (System.Web.HttpException ex)
            {
                msg = ex.Message;
                adId = 0;
            }
            return adId;
        }


        //***************Delete Admin***************
        public int DeleteAdmin(int adId)
        {
            // Works in the same order as DeleteMember, for the Admin role.
            var effectedrow = new ObjectParameter("RowEffected", typeof(int));
            var outputUserName = new ObjectParameter("userName", typeof(string));
            context.Admin_Delete(adId, outputUserName, effectedrow);
            var userName = (string)outputUserName.Value;

            if (userName == null) return 0;
            Roles.RemoveUserFromRole(userName, "Admin");
            Membership.DeleteUser(userName, true);
            return (int)effectedrow.Value;
        }

        public bool Login(string uid, string pwd, out string msg)
        {
            
            // msg starts empty, so a failed login returns with no role text.
            msg = "";
            try
            {
                if (Membership.ValidateUser(uid, pwd))
                {
                    // The user's first role name is passed back in msg. A user with no role makes
                    // roles[0] throw, and the catch turns that into false.
                    var roles= Roles.Provider.GetRolesForUser(uid);
                    msg = roles[0];
                    return true;
                }
                return false;
            }
            catch (System.Exception)
            {
                // Every exception, whether it comes from the provider or from the role lookup,
                // ends as a plain false.
                return false;
            }       
        }

        public bool ChangePwd(ChangePassModel user, out string msg)
        {
            try
            {
                // An unknown user name leaves mUser null. The exception that follows, like any
                // exception thrown by ChangePassword, lands in the catch and gives the same
                // failure message as a wrong old password.
                MembershipUser mUser = Membership.GetUser(user.UserName);
                if (mUser.ChangePassword(user.OldPassword, user.NewPassword))
                {
                    msg = "Đổi Mật Khẩu Thành Công";
                    return true;
                }
                msg = "Đổi Mật Khẩu Thất Bại";
                return false;

            }
            catch (System.Exception)
            {
                msg = "Đổi Mật Khẩu Thất Bại";
                return false;
            }
        }
    }
}
