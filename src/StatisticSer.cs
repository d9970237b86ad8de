/*
 * WCF statistics service that hands each call to one query function of a MitenexContext built with
 * the service instance and kept for all of its calls. List results are copied with ToList, so the
 * reply carries plain rows rather than a live query. The compatibility setting Allowed lets the
 * service run with or without ASP.NET compatibility mode.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel.Activation;

namespace Mitenex.Business.Server
{
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public class StatisticSer : IStatisticSer
    {
        private readonly MitenexContext context;

        public StatisticSer()
        {
            context = new MitenexContext();
        }

        public ICollection<User_Newsest_Result> Statistic_NewestUser()
        {
            return context.Statistic_NewestUser().ToList();
        }

        public ICollection<User_Statistic_Result> Statistic_User(int year)
        {
            return context.Statistic_User(year).ToList();
        }

        public Statistic_HitsAds_Result Statistic_HitsAds()
        {
            // SingleOrDefault gives null when the query returns no row, and throws when it returns
            // more than one.
            return context.Statistic_HitsAds().SingleOrDefault();
        }

        public Statistic_ViewLikeRate_Result Statistic_ViewLikeRate()
        {
            // Single throws unless exactly one row comes back, as in Statistic_CountAdsHitUser.
            return context.Statistic_ViewLikeRate().Single();
        }

        public ICollection<Statistic_likeViewHits_Result> Statistic_LikeViewHits(int year)
        {
            return context.Statistic_LikeViewHits(year).ToList();
        }

        public ICollection<Statistic_Details_Result> Statistic_Details(DateTime from, DateTime to)
        {
            return context.Statistic_Details(from, to).ToList();
        }

        public Statistic_CountAdsHitUser_Result Statistic_CountAdsHitUser()
        {
            return context.Statistic_CountAdsHitUser().Single();
        }

        public ICollection<string> Email_GetForBroadcast()
        {
            return context.Email_GetForBroadcast().ToList();
        }
    }
}
