namespace Mitenex.Business.Server
{
    using System;
    
    public class Category_Search_Result
    {

        public int CatId { get; set; }

        public string Name { get; set; }

        public string Description { get; set; }

        public string IconPath { get; set; }

    }

}
