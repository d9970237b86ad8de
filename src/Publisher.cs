/*
 * Publisher entity holding company profile data, an available and expiry date pair, and a Guid
 * user key. It also has navigation references to advertisements, channels, subscriptions and one
 * aspnet_Users record.
 */
namespace Mitenex.Business.Server
{
    using System;
    using System.Collections.Generic;
    
public class Publisher
{

    /// <summary>
    /// Sets the three collections to empty HashSets so callers can add items without null checks;
    /// the single aspnet_Users reference stays null until it is assigned.
    /// </summary>
    public Publisher()
    {

        this.Advertisements = new HashSet<Advertisement>();

        this.Channels = new HashSet<Channel>();

        this.Subcribes = new HashSet<Subcribe>();

    }


    public int PubId { get; set; }

    public System.DateTime AvailableDate { get; set; }

    public System.DateTime ExpriedDate { get; set; }

    public string CompanyName { get; set; }

    public string Phone { get; set; }

    public string LogoLink { get; set; }

    public string Facebook { get; set; }

    public System.Guid UserId { get; set; }

    public string Address { get; set; }

    public string CompanyDes { get; set; }



    public virtual ICollection<Advertisement> Advertisements { get; set; }

    public virtual aspnet_Users aspnet_Users { get; set; }

    public virtual ICollection<Channel> Channels { get; set; }

    public virtual ICollection<Subcribe> Subcribes { get; set; }

}

}
