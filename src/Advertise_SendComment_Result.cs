namespace Mitenex.Business.Server
{
    using System;
    
    public class Advertise_SendComment_Result
    {

        public int CommentId { get; set; }

        public string Name { get; set; }

        public string Content { get; set; }

        public System.DateTime DateComment { get; set; }

        public string Type { get; set; }

        public int Id { get; set; }

        public Nullable<int> ParentId { get; set; }

        public string Avatar { get; set; }

    }

}
