-- Statistics (StatisticSer): counted from the rows the other services write and from HitCount.
DELIMITER //
CREATE PROCEDURE Statistic_NewestUser()
BEGIN
  DECLARE n INT DEFAULT PageSize();
  SELECT UserName, CreateDate, Type, Avatar FROM UserProfile WHERE Type IN ('Member', 'Publisher')
   ORDER BY CreateDate DESC, UserName LIMIT n;
END//
CREATE PROCEDURE Statistic_User(p_year INT)
  SELECT s.seq AS Month,
         (SELECT COUNT(*) FROM UserProfile u WHERE u.Type = 'Member' AND YEAR(u.CreateDate) = p_year
             AND MONTH(u.CreateDate) = s.seq) AS Count,
         (SELECT COUNT(*) FROM UserProfile u WHERE u.Type = 'Publisher' AND YEAR(u.CreateDate) = p_year
             AND MONTH(u.CreateDate) = s.seq) AS Pub
    FROM seq_1_to_12 s//
-- The publisher whose ads were viewed most.
CREATE PROCEDURE Statistic_HitsAds()
  SELECT PubId, CompanyName, SUM(Views) AS Hits FROM AdvertInfo GROUP BY PubId, CompanyName
   ORDER BY Hits DESC, PubId LIMIT 1//
-- The titles of the newest, most liked, most viewed and best rated ads.
CREATE PROCEDURE Statistic_ViewLikeRate()
  SELECT (SELECT Title FROM AdvertInfo ORDER BY DateCreated DESC, AdvId DESC LIMIT 1) AS MostDate,
         (SELECT Title FROM AdvertInfo WHERE Likes > 0 ORDER BY Likes DESC, AdvId LIMIT 1) AS MostLike,
         (SELECT Title FROM AdvertInfo WHERE Views > 0 ORDER BY Views DESC, AdvId LIMIT 1) AS MostView,
         (SELECT Title FROM AdvertInfo WHERE Rate IS NOT NULL ORDER BY Rate DESC, AdvId LIMIT 1) AS MostRate//
CREATE PROCEDURE Statistic_LikeViewHits(p_year INT)
  SELECT s.seq AS Month,
         (SELECT COUNT(*) FROM Likes WHERE YEAR(DateLiked) = p_year AND MONTH(DateLiked) = s.seq) AS Likes,
         (SELECT COUNT(*) FROM Views WHERE YEAR(DateViewed) = p_year AND MONTH(DateViewed) = s.seq) AS Views,
         (SELECT COUNT(*) FROM HitCount WHERE YEAR(Date) = p_year AND MONTH(Date) = s.seq) AS Hits,
         (SELECT AVG(Star) FROM Rate WHERE YEAR(DateRated) = p_year AND MONTH(DateRated) = s.seq) AS Rate
    FROM seq_1_to_12 s//
-- Each ad's views, likes, comments and average rate from the rows dated from p_from to p_to.
CREATE PROCEDURE Statistic_Details(p_from DATETIME, p_to DATETIME)
  SELECT a.AdvId, a.Title,
         (SELECT COUNT(*) FROM Views v WHERE v.AdvId = a.AdvId AND v.DateViewed BETWEEN p_from AND p_to) AS Views,
         (SELECT COUNT(*) FROM Likes l WHERE l.AdvId = a.AdvId AND l.DateLiked BETWEEN p_from AND p_to) AS Likes,
         (SELECT COUNT(*) FROM Comment c WHERE c.AdvId = a.AdvId AND c.DateComment BETWEEN p_from AND p_to) AS Comments,
         (SELECT AVG(r.Star) FROM Rate r WHERE r.AdvId = a.AdvId AND r.DateRated BETWEEN p_from AND p_to) AS Rate
    FROM Advertisement a ORDER BY a.AdvId//
CREATE PROCEDURE Statistic_CountAdsHitUser()
  SELECT (SELECT COUNT(*) FROM Advertisement) AS Ads, (SELECT COUNT(*) FROM HitCount) AS Hits,
         (SELECT COUNT(*) FROM UserProfile WHERE Type IN ('Member', 'Publisher')) AS Users//
CREATE PROCEDURE Email_GetForBroadcast()
  SELECT Email FROM MemberInfo WHERE Email IS NOT NULL ORDER BY MemId//
DELIMITER ;
