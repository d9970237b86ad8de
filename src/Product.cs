/*
 * Product entity with an id, text fields, an integer score, an image, an optional quantity and a
 * collection of MemExchangeLog entries; the constructor sets that collection to an empty HashSet,
 * so it starts non-null.
 */
namespace Mitenex.Business.Server
{
    using System;
    using System.Collections.Generic;
    
public class Product
{

    public Product()
    {

        this.MemExchangeLogs = new HashSet<MemExchangeLog>();

    }


    public int PId { get; set; }

    public string Name { get; set; }

    public string Description { get; set; }

    public int Score { get; set; }

    public string ProductImg { get; set; }

    public Nullable<int> Quantity { get; set; }



    public virtual ICollection<MemExchangeLog> MemExchangeLogs { get; set; }

}

}
