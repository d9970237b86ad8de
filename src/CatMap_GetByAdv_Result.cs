/*
 * Row of CatMap_GetByAdv; properties fill from result columns of the same name.
 */
namespace Mitenex.Business.Server
{
    using System;
    
    public class CatMap_GetByAdv_Result
    {

        public int CatMapId { get; set; }

        public int CatId { get; set; }

        public string Name { get; set; }

    }

}
