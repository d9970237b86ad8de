/*
 * Carries a user name, creation date, type and avatar string as a plain mutable record, where each
 * property reads and writes its own private field without checks.
 */
namespace Mitenex.Business.Server
{
    public class User_Newsest_Result
    {
        private string userName;
		private System.DateTime createDate;
		private string type;
		private string avatar;
        /// <summary>
        /// Leaves all fields at their defaults, so the strings stay null and CreateDate stays
        /// DateTime.MinValue until they are set.
        /// </summary>
        public User_Newsest_Result()
        {
        }
        #region Thuộc tính - Properties
        public string UserName
{
get { return userName; }
set { userName = value; }
}
        public System.DateTime CreateDate
{
get { return createDate; }
set { createDate = value; }
}
        public string Type
{
get { return type; }
set { type = value; }
}
        public string Avatar
{
get { return avatar; }
set { avatar = value; }
}
        #endregion
    }
}
