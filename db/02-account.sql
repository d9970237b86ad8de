-- Account service (AccountSer): members, publishers and admins. Lists take PageSize() rows.
CREATE FUNCTION PageSize() RETURNS INT DETERMINISTIC RETURN 10;

CREATE VIEW MemberInfo AS
  SELECT m.MemId, u.UserName, ms.Email, m.FirstName, m.LastName, m.Gender, m.Birthday, m.CMND,
         m.Address, m.Phone, m.Point, m.Avatar
    FROM Member m JOIN aspnet_Users u ON u.UserId = m.UserId
    LEFT JOIN aspnet_Membership ms ON ms.UserId = m.UserId;
CREATE VIEW PublisherInfo AS
  SELECT p.PubId, u.UserName, ms.Password, ms.Email, p.AvailableDate, p.ExpriedDate, p.CompanyName,
         p.CompanyDes, p.Phone, p.LogoLink, p.Facebook
    FROM Publisher p JOIN aspnet_Users u ON u.UserId = p.UserId
    LEFT JOIN aspnet_Membership ms ON ms.UserId = p.UserId;
CREATE VIEW AdminInfo AS
  SELECT a.AdId, u.UserName, ms.Email, a.ImgUrl
    FROM Admin a JOIN aspnet_Users u ON u.UserId = a.UserId
    LEFT JOIN aspnet_Membership ms ON ms.UserId = a.UserId;

DELIMITER //
CREATE PROCEDURE Member_All()
  SELECT * FROM MemberInfo ORDER BY MemId//
CREATE PROCEDURE Member_List(p_startRow INT, p_search VARCHAR(256))
BEGIN
  DECLARE n INT DEFAULT PageSize();
  SELECT * FROM MemberInfo
   WHERE CONCAT_WS(' ', UserName, Email, FirstName, LastName) LIKE CONCAT('%', IFNULL(p_search, ''), '%')
   ORDER BY MemId LIMIT p_startRow, n;
END//
CREATE PROCEDURE Member_GetByMemId(p_memId INT)
  SELECT * FROM MemberInfo WHERE MemId = p_memId//
CREATE PROCEDURE Member_GetByUserName(p_userName VARCHAR(256))
  SELECT * FROM MemberInfo WHERE UserName = p_userName//
CREATE PROCEDURE Member_Add(p_userId CHAR(36), p_firstName VARCHAR(100), p_lastName VARCHAR(100),
                            p_gender BOOL, OUT o_returnId INT)
BEGIN
  INSERT INTO Member (UserId, FirstName, LastName, Gender) VALUES (p_userId, p_firstName, p_lastName, p_gender);
  SET o_returnId = LAST_INSERT_ID();
END//
CREATE PROCEDURE Member_Edit(p_memId INT, p_firstName VARCHAR(100), p_lastName VARCHAR(100), p_gender BOOL,
                             p_cmnd VARCHAR(20), OUT o_rowEffected INT)
BEGIN
  UPDATE Member SET FirstName = p_firstName, LastName = p_lastName, Gender = p_gender, CMND = p_cmnd
   WHERE MemId = p_memId;
  SET o_rowEffected = ROW_COUNT();
END//
CREATE PROCEDURE Member_EditFull(p_userName VARCHAR(256), p_firstName VARCHAR(100), p_lastName VARCHAR(100),
                                 p_gender BOOL, p_birthday DATE, p_cmnd VARCHAR(20), p_address VARCHAR(256),
                                 p_phone VARCHAR(20), OUT o_rowEffected INT)
BEGIN
  UPDATE Member m JOIN aspnet_Users u ON u.UserId = m.UserId
     SET m.FirstName = p_firstName, m.LastName = p_lastName, m.Gender = p_gender, m.Birthday = p_birthday,
         m.CMND = p_cmnd, m.Address = p_address, m.Phone = p_phone
   WHERE u.UserName = p_userName;
  SET o_rowEffected = ROW_COUNT();
END//
CREATE PROCEDURE Member_Delete(p_memId INT, OUT o_userName VARCHAR(256), OUT o_rowEffected INT)
BEGIN
  SET o_userName = (SELECT UserName FROM MemberInfo WHERE MemId = p_memId);
  DELETE FROM Member WHERE MemId = p_memId;
  SET o_rowEffected = ROW_COUNT();
END//
-- The new avatar is the user's name with the image type as its extension.
CREATE PROCEDURE Member_ChangeAvatar(p_userName VARCHAR(256), p_type VARCHAR(20))
BEGIN
  DECLARE old VARCHAR(256);
  SET old = (SELECT Avatar FROM MemberInfo WHERE UserName = p_userName);
  UPDATE Member m JOIN aspnet_Users u ON u.UserId = m.UserId
     SET m.Avatar = CONCAT(p_userName, '.', p_type) WHERE u.UserName = p_userName;
  SELECT old AS OldAvatar, Avatar AS NewAvatar FROM MemberInfo WHERE UserName = p_userName;
END//
CREATE PROCEDURE Member_SubcribeList(p_userName VARCHAR(256), p_currentPage INT, OUT o_totalPage INT)
BEGIN
  DECLARE n INT DEFAULT PageSize();
  DECLARE skip INT DEFAULT (GREATEST(p_currentPage, 1) - 1) * n;
  SELECT CEIL(COUNT(*) / n) INTO o_totalPage
    FROM Subcribe s JOIN MemberInfo m ON m.MemId = s.MemId WHERE m.UserName = p_userName;
  SELECT s.SubId, s.PubId, p.CompanyName, p.LogoLink, s.DateSubcribe
    FROM Subcribe s JOIN MemberInfo m ON m.MemId = s.MemId JOIN Publisher p ON p.PubId = s.PubId
   WHERE m.UserName = p_userName ORDER BY s.DateSubcribe DESC, s.SubId DESC LIMIT skip, n;
END//
CREATE PROCEDURE Member_PointList(p_userName VARCHAR(256), p_currentPage INT, OUT o_totalPage INT)
BEGIN
  DECLARE n INT DEFAULT PageSize();
  DECLARE skip INT DEFAULT (GREATEST(p_currentPage, 1) - 1) * n;
  SELECT CEIL(COUNT(*) / n) INTO o_totalPage
    FROM MemViewed v JOIN MemberInfo m ON m.MemId = v.MemId WHERE m.UserName = p_userName;
  SELECT v.AdvId, a.Title, v.TimeView, v.Point
    FROM MemViewed v JOIN MemberInfo m ON m.MemId = v.MemId JOIN Advertisement a ON a.AdvId = v.AdvId
   WHERE m.UserName = p_userName ORDER BY v.TimeView DESC LIMIT skip, n;
END//
CREATE PROCEDURE Member_RemoveSubcribe(p_subId INT, OUT o_rowEffected INT)
BEGIN
  DELETE FROM Subcribe WHERE SubId = p_subId;
  SET o_rowEffected = ROW_COUNT();
END//

CREATE PROCEDURE Publisher_All()
  SELECT * FROM PublisherInfo ORDER BY PubId//
CREATE PROCEDURE Publisher_List(p_startRow INT, p_search VARCHAR(256))
BEGIN
  DECLARE n INT DEFAULT PageSize();
  SELECT * FROM PublisherInfo
   WHERE CONCAT_WS(' ', UserName, Email, CompanyName) LIKE CONCAT('%', IFNULL(p_search, ''), '%')
   ORDER BY PubId LIMIT p_startRow, n;
END//
-- A new publisher gets its channel, named after the company.
CREATE PROCEDURE Publisher_Add(p_userId CHAR(36), p_availableDate DATETIME, p_expriedDate DATETIME,
                               p_companyName VARCHAR(256), p_companyDes TEXT, OUT o_returnId INT)
BEGIN
  INSERT INTO Publisher (UserId, AvailableDate, ExpriedDate, CompanyName, CompanyDes)
  VALUES (p_userId, p_availableDate, p_expriedDate, p_companyName, p_companyDes);
  SET o_returnId = LAST_INSERT_ID();
  INSERT INTO Channel (PubId, ChannelName) VALUES (o_returnId, p_companyName);
END//
CREATE PROCEDURE Publisher_Edit(p_pubId INT, p_availableDate DATETIME, p_expriedDate DATETIME,
                                p_companyName VARCHAR(256), p_companyDes TEXT, p_cmnd VARCHAR(20),
                                p_logoLink VARCHAR(256), p_facebook VARCHAR(256), OUT o_rowEffected INT)
BEGIN
  UPDATE Publisher SET AvailableDate = p_availableDate, ExpriedDate = p_expriedDate, CompanyName = p_companyName,
         CompanyDes = p_companyDes, CMND = p_cmnd, LogoLink = p_logoLink, Facebook = p_facebook
   WHERE PubId = p_pubId;
  SET o_rowEffected = ROW_COUNT();
END//
CREATE PROCEDURE Publisher_RegPackage(p_pubId INT, p_availableDate DATETIME, p_expriedDate DATETIME,
                                      OUT o_rowEffected INT)
BEGIN
  UPDATE Publisher SET AvailableDate = p_availableDate, ExpriedDate = p_expriedDate WHERE PubId = p_pubId;
  SET o_rowEffected = ROW_COUNT();
END//
CREATE PROCEDURE Publisher_Delete(p_pubId INT, OUT o_userName VARCHAR(256), OUT o_rowEffected INT)
BEGIN
  SET o_userName = (SELECT UserName FROM PublisherInfo WHERE PubId = p_pubId);
  DELETE FROM Advertisement WHERE PubId = p_pubId;
  DELETE FROM Publisher WHERE PubId = p_pubId;
  SET o_rowEffected = ROW_COUNT();
END//

CREATE PROCEDURE Admin_ALL()
  SELECT * FROM AdminInfo ORDER BY AdId//
CREATE PROCEDURE Admin_List(p_startRow INT, p_search VARCHAR(256))
BEGIN
  DECLARE n INT DEFAULT PageSize();
  SELECT * FROM AdminInfo WHERE CONCAT_WS(' ', UserName, Email) LIKE CONCAT('%', IFNULL(p_search, ''), '%')
   ORDER BY AdId LIMIT p_startRow, n;
END//
CREATE PROCEDURE Admin_Add(p_userId CHAR(36), p_imgUrl VARCHAR(256), OUT o_returnId INT)
BEGIN
  INSERT INTO Admin (UserId, ImgUrl) VALUES (p_userId, p_imgUrl);
  SET o_returnId = LAST_INSERT_ID();
END//
CREATE PROCEDURE Admin_Delete(p_adId INT, OUT o_userName VARCHAR(256), OUT o_rowEffected INT)
BEGIN
  SET o_userName = (SELECT UserName FROM AdminInfo WHERE AdId = p_adId);
  DELETE FROM Admin WHERE AdId = p_adId;
  SET o_rowEffected = ROW_COUNT();
END//
DELIMITER ;
