using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using Mitenex.Business.Server.Model;

namespace Mitenex.Business.Server
{
    /// <summary>
    /// Interface Statistic
    /// </summary>
    [ServiceContract]
    public interface IStatisticSer
    {
        //Service list newest users
        [OperationContract]
        ICollection<User_Newsest_Result> Statistic_NewestUser();
        //Service list user statistic chart
        [OperationContract]
        ICollection<User_Statistic_Result> Statistic_User(int year);
        //Service publisher with Most Hits advertisement
        [OperationContract]
        Statistic_HitsAds_Result Statistic_HitsAds();
        //Service advertisement with the most date, like, view, rate
        [OperationContract]
        Statistic_ViewLikeRate_Result Statistic_ViewLikeRate();
        //Service for chart number Like, View, Downloads, Hits, Average Rate
        [OperationContract]
        ICollection<Statistic_likeViewHits_Result> Statistic_LikeViewHits(int year);
        //Service list statistic details
        [OperationContract]
        ICollection<Statistic_Details_Result> Statistic_Details(DateTime from, DateTime to);
        //Service list Statistic_CountAdsHitUser
        [OperationContract]
        Statistic_CountAdsHitUser_Result Statistic_CountAdsHitUser();
        //Service Email_GetForBroadcast
        [OperationContract]
        ICollection<string> Email_GetForBroadcast();
    }
}
