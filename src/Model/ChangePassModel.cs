/*
 * Input to ChangePwd: the user whose password changes, the current password and the new one.
 */
namespace Mitenex.Business.Server.Model
{
    using System;
    
    public class ChangePassModel
    {

        public string UserName { get; set; }

        public string OldPassword { get; set; }

        public string NewPassword { get; set; }

    }

}
