-- A publisher's channel (PublisherSer). pubName is the publisher's login name.
CREATE VIEW ChannelInfo AS
  SELECT c.ChannelId, c.PubId, c.ChannelName, c.ChannelCover, c.About, p.Address, p.Facebook, p.LogoLink, p.Phone,
         p.UserId, u.UserName
    FROM Channel c JOIN Publisher p ON p.PubId = c.PubId JOIN aspnet_Users u ON u.UserId = p.UserId;

DELIMITER //
CREATE PROCEDURE Channel_GetByPubId(p_pubId INT)
  SELECT * FROM ChannelInfo WHERE PubId = p_pubId//
CREATE PROCEDURE Channel_GetCurrentChanel(p_userId CHAR(36))
  SELECT * FROM ChannelInfo WHERE UserId = p_userId//
CREATE PROCEDURE Channel_Edit(p_pubId INT, p_companyName VARCHAR(256), p_phone VARCHAR(20), p_facebook VARCHAR(256),
                              p_address VARCHAR(256), OUT o_rowEffected INT)
BEGIN
  UPDATE Publisher SET CompanyName = p_companyName, Phone = p_phone, Facebook = p_facebook, Address = p_address
   WHERE PubId = p_pubId;
  SET o_rowEffected = ROW_COUNT();
  UPDATE Channel SET ChannelName = p_companyName WHERE PubId = p_pubId;
END//
CREATE PROCEDURE Channel_ChangeLogo(p_logoLink VARCHAR(256), p_pubId INT)
  UPDATE Publisher SET LogoLink = p_logoLink WHERE PubId = p_pubId//
CREATE PROCEDURE Channel_ChangeCover(p_coverLink VARCHAR(256), p_pubId INT)
  UPDATE Channel SET ChannelCover = p_coverLink WHERE PubId = p_pubId//
CREATE PROCEDURE Channel_UpdateAbout(p_pubName VARCHAR(256), p_about TEXT)
  UPDATE Channel c JOIN ChannelInfo i ON i.ChannelId = c.ChannelId SET c.About = p_about WHERE i.UserName = p_pubName//

-- orderBy as in Advertise_List: 1 by title, 2 most viewed first, 3 most liked first, else newest first.
CREATE PROCEDURE Advertise_GetAdvByPublisherId(p_pubId INT, p_startRow INT, p_elementQ INT, p_orderBy INT)
  SELECT AdvId, Title, ShortDes, PreviewImg, DateCreated, Views, Likes FROM AdvertInfo WHERE PubId = p_pubId
   ORDER BY CASE p_orderBy WHEN 1 THEN Title END, CASE p_orderBy WHEN 2 THEN Views WHEN 3 THEN Likes END DESC,
            DateCreated DESC, AdvId DESC LIMIT p_startRow, p_elementQ//
CREATE PROCEDURE Advertise_GetPubAds(p_userName VARCHAR(256), p_startRow INT, p_elementQ INT, p_orderBy INT,
                                     p_search VARCHAR(256))
  SELECT a.AdvId, a.Title, a.ShortDes, a.PreviewImg, a.DateCreated, a.Views, a.Likes
    FROM AdvertInfo a JOIN PublisherInfo p ON p.PubId = a.PubId
   WHERE p.UserName = p_userName AND a.Title LIKE CONCAT('%', IFNULL(p_search, ''), '%')
   ORDER BY CASE p_orderBy WHEN 1 THEN a.Title END, CASE p_orderBy WHEN 2 THEN a.Views WHEN 3 THEN a.Likes END DESC,
            a.DateCreated DESC, a.AdvId DESC LIMIT p_startRow, p_elementQ//

CREATE PROCEDURE Publisher_GetSubcribers(p_pubName VARCHAR(256))
  SELECT m.MemId, CONCAT_WS(' ', m.FirstName, m.LastName) AS Name, s.DateSubcribe, m.Avatar
    FROM Subcribe s JOIN Member m ON m.MemId = s.MemId JOIN PublisherInfo p ON p.PubId = s.PubId
   WHERE p.UserName = p_pubName ORDER BY s.DateSubcribe DESC, s.SubId DESC//
CREATE PROCEDURE Publisher_GetNewComment(p_pubName VARCHAR(256))
BEGIN
  DECLARE n INT DEFAULT PageSize();
  SELECT c.CommentId, c.Content, c.DateComment, a.Title, c.Name, c.AdvId, c.Id, c.Avatar
    FROM CommentInfo c JOIN Advertisement a ON a.AdvId = c.AdvId JOIN PublisherInfo p ON p.PubId = a.PubId
   WHERE p.UserName = p_pubName ORDER BY c.DateComment DESC, c.CommentId DESC LIMIT n;
END//

CREATE PROCEDURE Gallery_InsertImg(p_pubName VARCHAR(256), p_imgLink VARCHAR(512), p_advId INT)
  INSERT INTO Gallery (PubId, AdvId, ImgLink) SELECT PubId, p_advId, p_imgLink FROM PublisherInfo WHERE UserName = p_pubName//
CREATE PROCEDURE Gallery_GetByPub(p_pubName VARCHAR(256))
  SELECT g.GalleryId, g.AdvId, g.ImgLink FROM Gallery g JOIN PublisherInfo p ON p.PubId = g.PubId
   WHERE p.UserName = p_pubName ORDER BY g.GalleryId//
CREATE PROCEDURE Gallery_GetByPubId(p_pubId INT)
  SELECT GalleryId, AdvId, ImgLink FROM Gallery WHERE PubId = p_pubId ORDER BY GalleryId//
DELIMITER ;
