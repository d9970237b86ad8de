-- Advertisement service (AdvertiseSer).
CREATE VIEW AdvertInfo AS
  SELECT a.*, p.CompanyName, p.LogoLink,
         (SELECT COUNT(*) FROM Views v WHERE v.AdvId = a.AdvId) AS Views,
         (SELECT COUNT(*) FROM Likes l WHERE l.AdvId = a.AdvId) AS Likes,
         (SELECT AVG(r.Star) FROM Rate r WHERE r.AdvId = a.AdvId) AS Rate
    FROM Advertisement a JOIN Publisher p ON p.PubId = a.PubId;
CREATE VIEW CommentInfo AS
  SELECT c.CommentId, c.AdvId, u.Name, c.Content, c.DateComment, u.Type, u.Id, c.ParentId, u.Avatar, c.Hide, c.Spam
    FROM Comment c JOIN UserProfile u ON u.UserId = c.UserId;

DELIMITER //
CREATE PROCEDURE Advertise_GetByCatId(p_currentPage INT, p_search VARCHAR(256), p_catId INT, OUT o_totalPage INT)
BEGIN
  DECLARE n INT DEFAULT PageSize();
  DECLARE skip INT DEFAULT (GREATEST(p_currentPage, 1) - 1) * n;
  SELECT CEIL(COUNT(*) / n) INTO o_totalPage FROM AdvertInfo a JOIN CatMap m ON m.AdvId = a.AdvId
   WHERE m.CatId = p_catId AND a.Title LIKE CONCAT('%', IFNULL(p_search, ''), '%');
  SELECT a.AdvId, a.Title, a.ShortDes, a.PreviewImg, a.DateCreated, a.CompanyName, a.Views
    FROM AdvertInfo a JOIN CatMap m ON m.AdvId = a.AdvId
   WHERE m.CatId = p_catId AND a.Title LIKE CONCAT('%', IFNULL(p_search, ''), '%')
   ORDER BY a.DateCreated DESC, a.AdvId DESC LIMIT skip, n;
END//
CREATE PROCEDURE Advertise_Get(p_advId INT)
  SELECT AdvId, Title, ProductName, Description, ShortDes, PreviewImg, DateCreated, PubId, CompanyName, LogoLink,
         MediaTypeId, Views, Likes, Rate FROM AdvertInfo WHERE AdvId = p_advId//
CREATE PROCEDURE Advertise_GetLink(p_advId INT, OUT o_type VARCHAR(256))
BEGIN
  SET o_type = (SELECT t.Name FROM Advertisement a JOIN MediaType t ON t.MediaTypeId = a.MediaTypeId WHERE a.AdvId = p_advId);
  SELECT MediaId, MediaLink FROM Media WHERE AdvId = p_advId ORDER BY MediaId;
END//
CREATE PROCEDURE Advertise_GetImage(p_advId INT)
  SELECT GalleryId, AdvId, ImgLink FROM Gallery WHERE AdvId = p_advId ORDER BY GalleryId//
CREATE PROCEDURE Advertise_GetMedia(p_advId INT)
  SELECT MediaId, MediaLink FROM Media WHERE AdvId = p_advId ORDER BY MediaId//
CREATE PROCEDURE Advertise_TOP(p_type VARCHAR(20))
BEGIN
  DECLARE n INT DEFAULT PageSize();
  SELECT AdvId, Title, ShortDes, PreviewImg, DateCreated, Views FROM AdvertInfo
   ORDER BY CASE WHEN p_type = 'popular' THEN Views ELSE 0 END DESC, DateCreated DESC, AdvId DESC LIMIT n;
END//
CREATE PROCEDURE Advertise_Search(p_search VARCHAR(256))
  SELECT AdvId, Title, ShortDes, PreviewImg FROM Advertisement
   WHERE CONCAT_WS(' ', Title, ProductName, ShortDes) LIKE CONCAT('%', IFNULL(p_search, ''), '%') ORDER BY AdvId DESC//

-- A member's actions. Each view is recorded and earns the member one point.
CREATE PROCEDURE Advertise_ViewAdv(p_userName VARCHAR(256), p_advId INT)
BEGIN
  DECLARE mem INT;
  SET mem = (SELECT MemId FROM MemberInfo WHERE UserName = p_userName);
  INSERT INTO Views (MemId, AdvId) VALUES (mem, p_advId);
  INSERT INTO MemViewed (MemId, AdvId, Point) VALUES (mem, p_advId, 1);
  UPDATE Member SET Point = Point + 1 WHERE MemId = mem;
  SELECT 1 AS Point, Point AS TotalPoint FROM Member WHERE MemId = mem;
END//
CREATE PROCEDURE Advertise_Like(p_advId INT, p_userName VARCHAR(256))
  INSERT IGNORE INTO Likes (MemId, AdvId) SELECT MemId, p_advId FROM MemberInfo WHERE UserName = p_userName//
CREATE PROCEDURE Advertise_Rate(p_advId INT, p_userName VARCHAR(256), p_star DOUBLE)
  INSERT INTO Rate (MemId, AdvId, Star) SELECT MemId, p_advId, p_star FROM MemberInfo WHERE UserName = p_userName
  ON DUPLICATE KEY UPDATE Star = p_star, DateRated = NOW()//
CREATE PROCEDURE Advertise_Subcribe(p_advId INT, p_userName VARCHAR(256))
  INSERT IGNORE INTO Subcribe (MemId, PubId)
  SELECT m.MemId, a.PubId FROM MemberInfo m, Advertisement a WHERE m.UserName = p_userName AND a.AdvId = p_advId//
CREATE PROCEDURE Advertise_SendComment(p_advId INT, p_userName VARCHAR(256), p_content TEXT)
BEGIN
  INSERT INTO Comment (Content, AdvId, UserId) SELECT p_content, p_advId, UserId FROM aspnet_Users WHERE UserName = p_userName;
  SELECT CommentId, Name, Content, DateComment, Type, Id, ParentId, Avatar FROM CommentInfo WHERE CommentId = LAST_INSERT_ID();
END//
CREATE PROCEDURE Advertise_GetComment(p_advId INT)
  SELECT CommentId, Name, Content, DateComment, Type, Id, ParentId, Avatar FROM CommentInfo
   WHERE AdvId = p_advId AND NOT Hide AND NOT Spam ORDER BY DateComment DESC, CommentId DESC//
CREATE PROCEDURE Advertise_DeleteComment(p_commentId INT, OUT o_rowEffected INT)
BEGIN
  DELETE FROM Comment WHERE CommentId = p_commentId;
  SET o_rowEffected = ROW_COUNT();
END//

-- Publishing.
CREATE PROCEDURE Advertise_Add(p_title VARCHAR(256), p_productName VARCHAR(256), p_description TEXT, p_pubId INT,
                               p_mediaTypeId INT, p_previewImg VARCHAR(256), p_shortDes VARCHAR(512), OUT o_returnId INT)
BEGIN
  INSERT INTO Advertisement (Title, ProductName, Description, PubId, MediaTypeId, PreviewImg, ShortDes)
  VALUES (p_title, p_productName, p_description, p_pubId, p_mediaTypeId, p_previewImg, p_shortDes);
  SET o_returnId = LAST_INSERT_ID();
END//
CREATE PROCEDURE CatMap_Add(p_advId INT, p_catId INT, OUT o_returnId INT)
BEGIN
  INSERT INTO CatMap (AdvId, CatId) VALUES (p_advId, p_catId);
  SET o_returnId = LAST_INSERT_ID();
END//
CREATE PROCEDURE Media_Add(p_advId INT, p_mediaLink VARCHAR(512), OUT o_returnId INT)
BEGIN
  INSERT INTO Media (AdvId, MediaLink) VALUES (p_advId, p_mediaLink);
  SET o_returnId = LAST_INSERT_ID();
END//
-- orderBy: 1 by title, 2 most viewed first, 3 most liked first, else newest first.
CREATE PROCEDURE Advertise_List(p_startRow INT, p_elementQ INT, p_orderBy INT, p_search VARCHAR(256))
  SELECT AdvId, Title, ProductName, PreviewImg, DateCreated, CompanyName, Views, Likes FROM AdvertInfo
   WHERE CONCAT_WS(' ', Title, ProductName, CompanyName) LIKE CONCAT('%', IFNULL(p_search, ''), '%')
   ORDER BY CASE p_orderBy WHEN 1 THEN Title END, CASE p_orderBy WHEN 2 THEN Views WHEN 3 THEN Likes END DESC,
            DateCreated DESC, AdvId DESC LIMIT p_startRow, p_elementQ//
CREATE PROCEDURE CatMap_GetByAdv(p_advId INT, OUT o_rowEffected INT)
BEGIN
  SELECT COUNT(*) INTO o_rowEffected FROM CatMap WHERE AdvId = p_advId;
  SELECT m.CatMapId, m.CatId, c.Name FROM CatMap m JOIN Category c ON c.CatId = m.CatId WHERE m.AdvId = p_advId;
END//
CREATE PROCEDURE Media_GetByAdv(p_advId INT, OUT o_rowEffected INT)
BEGIN
  SELECT COUNT(*) INTO o_rowEffected FROM Media WHERE AdvId = p_advId;
  SELECT MediaId, MediaLink FROM Media WHERE AdvId = p_advId ORDER BY MediaId;
END//
-- Ends on its change, so that the call's affected rows are the ad's.
CREATE PROCEDURE Advertise_Edit(p_advId INT, p_title VARCHAR(256), p_description TEXT, p_shortDes VARCHAR(512),
                                p_productName VARCHAR(256))
  UPDATE Advertisement SET Title = p_title, Description = p_description, ShortDes = p_shortDes,
         ProductName = p_productName WHERE AdvId = p_advId//
-- Its categories, media, gallery, comments, likes, rates and views go with it.
CREATE PROCEDURE Advertise_Delete(p_advId INT)
  DELETE FROM Advertisement WHERE AdvId = p_advId//
-- The image files an ad leaves: its preview and its gallery images.
CREATE PROCEDURE Advertise_GetDelImg(p_advId INT)
  SELECT PreviewImg FROM Advertisement WHERE AdvId = p_advId AND PreviewImg IS NOT NULL
  UNION ALL SELECT ImgLink FROM Gallery WHERE AdvId = p_advId//

-- Moderation.
CREATE PROCEDURE Comment_GetByAdv(p_advId INT)
  SELECT CommentId, Name, Content, DateComment, Type, Id, Spam, Hide, ParentId, Avatar FROM CommentInfo
   WHERE AdvId = p_advId ORDER BY DateComment DESC, CommentId DESC//
CREATE PROCEDURE Comment_Edit(p_commentId INT, p_hide BOOL, p_spam BOOL, OUT o_rowEffected INT)
BEGIN
  SET o_rowEffected = (SELECT COUNT(*) FROM Comment WHERE CommentId = p_commentId);
  UPDATE Comment SET Hide = p_hide, Spam = p_spam WHERE CommentId = p_commentId;
END//
DELIMITER ;
