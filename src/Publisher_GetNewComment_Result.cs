/*
 * Flat comment row holding CommentId, Content and DateComment, an advertisement's Title and AdvId,
 * and a Name, Avatar and Id kept separate from both of those ids.
 */
namespace Mitenex.Business.Server
{
    using System;
    
    public class Publisher_GetNewComment_Result
    {

        public int CommentId { get; set; }

        public string Content { get; set; }

        public System.DateTime DateComment { get; set; }

        public string Title { get; set; }

        public string Name { get; set; }

        public int AdvId { get; set; }

        public int Id { get; set; }

        public string Avatar { get; set; }

    }

}
