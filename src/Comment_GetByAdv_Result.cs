/*
 * Holds one comment row: the comment text and date, two flags, an optional ParentId, and a name,
 * avatar, type and id stored beside it. All ten properties are plain get/set pairs over private
 * fields with no validation, and unlike Comment it has no reference properties to other objects.
 */
namespace Mitenex.Business.Server {
    
    using System;
    
    
    public class Comment_GetByAdv_Result {
        private int commentId;
        
        private string name;
        
        private string content;
        
        private System.DateTime dateComment;
        
        /// <summary>
        /// Type is an unconstrained string and Id is a separate int; nothing here links the two or
        /// checks Id against CommentId.
        /// </summary>
        private string type;
        
        private int id;
        
        private bool spam;
        
        private bool hide;
        
        /// <summary>
        /// Null when not set, while the other ints default to 0 and DateComment to
        /// DateTime.MinValue.
        /// </summary>
        private Nullable<int> parentId;
        
        private string avatar;
        
        public int CommentId {
            get {
                return this.commentId;
            }
            set {
                this.commentId = value;
            }
        }
        
        public string Name {
            get {
                return this.name;
            }
            set {
                this.name = value;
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
        
        public System.DateTime DateComment {
            get {
                return this.dateComment;
            }
            set {
                this.dateComment = value;
            }
        }
        
        public string Type {
            get {
                return this.type;
            }
            set {
                this.type = value;
            }
        }
        
        public int Id {
            get {
                return this.id;
            }
            set {
                this.id = value;
            }
        }
        
        /// <summary>
        /// Spam and Hide both default to false and can be set independently.
        /// </summary>
        public bool Spam {
            get {
                return this.spam;
            }
            set {
                this.spam = value;
            }
        }
        
        public bool Hide {
            get {
                return this.hide;
            }
            set {
                this.hide = value;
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
        
        /// <summary>
        /// Avatar and Name are stored as given, so null, empty and whitespace strings pass through
        /// unchanged.
        /// </summary>
        public string Avatar {
            get {
                return this.avatar;
            }
            set {
                this.avatar = value;
            }
        }
    }
}
