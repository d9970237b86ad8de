/*
 * Represents one comment with its own scalar values plus two virtual reference properties,
 * Advertisement and aspnet_Users, all as plain get/set pairs over private fields. The ids AdvId
 * and UserId sit beside those references but are separate fields, so the class itself never keeps
 * an id and its matching object in step.
 */
namespace Mitenex.Business.Server
{
    using System;
    
    public class Comment
    {
        private int commentId;
        
        private string content;
        
        private int advId;
        
        private bool hide;
        
        private bool spam;
        
        /// <summary>
        /// ParentId is the only nullable id: it reads null until set, while CommentId and AdvId
        /// read 0.
        /// </summary>
        private Nullable<int> parentId;
        
        /// <summary>
        /// An unset UserId reads as Guid.Empty and an unset DateComment as DateTime.MinValue.
        /// </summary>
        private System.Guid userId;
        
        private System.DateTime dateComment;
        
        private Advertisement advertisement;
        
        private aspnet_Users aspnetUsers;
        
        public int CommentId {
            get {
                return this.commentId;
            }
            set {
                this.commentId = value;
            }
        }
        
        public string Content {
            get {
                return this.content;
            }
            set {
                this.content = value;
            }
        }
        
        public int AdvId {
            get {
                return this.advId;
            }
            set {
                this.advId = value;
            }
        }
        
        /// <summary>
        /// Hide and Spam are independent flags, both false by default, and nothing here stops both
        /// being true.
        /// </summary>
        public bool Hide {
            get {
                return this.hide;
            }
            set {
                this.hide = value;
            }
        }
        
        public bool Spam {
            get {
                return this.spam;
            }
            set {
                this.spam = value;
            }
        }
        
        public Nullable<int> ParentId {
            get {
                return this.parentId;
            }
            set {
                this.parentId = value;
            }
        }
        
        public System.Guid UserId {
            get {
                return this.userId;
            }
            set {
                this.userId = value;
            }
        }
        
        public System.DateTime DateComment {
            get {
                return this.dateComment;
            }
            set {
                this.dateComment = value;
            }
        }
        
        /// <summary>
        /// Virtual, so a derived type may override this getter and setter; setting it does not
        /// change AdvId.
        /// </summary>
        public virtual Advertisement Advertisement {
            get {
                return this.advertisement;
            }
            set {
                this.advertisement = value;
            }
        }
        
        public virtual aspnet_Users aspnet_Users {
            get {
                return this.aspnetUsers;
            }
            set {
                this.aspnetUsers = value;
            }
        }
    }
}
