-- Categories (CategorySer), media types (MediaTypeSer) and products (ProductSer).
DELIMITER //
CREATE PROCEDURE Category_Add(p_name VARCHAR(256), p_description TEXT, p_iconPath VARCHAR(256), OUT o_returnId INT)
BEGIN
  INSERT INTO Category (Name, Description, IconPath) VALUES (p_name, p_description, p_iconPath);
  SET o_returnId = LAST_INSERT_ID();
END//
CREATE PROCEDURE Category_All()
  SELECT CatId, Name, Description, IconPath FROM Category ORDER BY CatId//
CREATE PROCEDURE Category_Get(p_catId INT)
  SELECT CatId, Name, Description, IconPath FROM Category WHERE CatId = p_catId//
CREATE PROCEDURE Category_List(p_startRow INT, p_search VARCHAR(256))
BEGIN
  DECLARE n INT DEFAULT PageSize();
  SELECT CatId, Name, Description, IconPath FROM Category WHERE Name LIKE CONCAT('%', IFNULL(p_search, ''), '%')
   ORDER BY CatId LIMIT p_startRow, n;
END//
CREATE PROCEDURE Category_Search(p_currentPage INT, p_search VARCHAR(256), OUT o_totalPage INT)
BEGIN
  DECLARE n INT DEFAULT PageSize();
  DECLARE skip INT DEFAULT (GREATEST(p_currentPage, 1) - 1) * n;
  SELECT CEIL(COUNT(*) / n) INTO o_totalPage FROM Category WHERE Name LIKE CONCAT('%', IFNULL(p_search, ''), '%');
  SELECT CatId, Name, Description, IconPath FROM Category WHERE Name LIKE CONCAT('%', IFNULL(p_search, ''), '%')
   ORDER BY CatId LIMIT skip, n;
END//
CREATE PROCEDURE Category_Edit(p_catId INT, p_name VARCHAR(256), p_description TEXT, p_iconPath VARCHAR(256),
                               OUT o_rowEffected INT)
BEGIN
  UPDATE Category SET Name = p_name, Description = p_description, IconPath = p_iconPath WHERE CatId = p_catId;
  SET o_rowEffected = ROW_COUNT();
END//
CREATE PROCEDURE Category_Delete(p_catId INT, OUT o_rowEffected INT)
BEGIN
  DELETE FROM Category WHERE CatId = p_catId;
  SET o_rowEffected = ROW_COUNT();
END//

CREATE PROCEDURE MediaType_Add(p_name VARCHAR(256), p_description TEXT, p_iconPath VARCHAR(256), p_mime VARCHAR(100),
                               OUT o_returnId INT)
BEGIN
  INSERT INTO MediaType (Name, Description, IconPath, Mime) VALUES (p_name, p_description, p_iconPath, p_mime);
  SET o_returnId = LAST_INSERT_ID();
END//
CREATE PROCEDURE MediaType_All()
  SELECT MediaTypeId, Name, IconPath, Description, Mime FROM MediaType ORDER BY MediaTypeId//
CREATE PROCEDURE MediaType_List(p_startRow INT, p_search VARCHAR(256))
BEGIN
  DECLARE n INT DEFAULT PageSize();
  SELECT MediaTypeId, Name, IconPath, Description, Mime FROM MediaType
   WHERE Name LIKE CONCAT('%', IFNULL(p_search, ''), '%') ORDER BY MediaTypeId LIMIT p_startRow, n;
END//
CREATE PROCEDURE MediaType_Edit(p_mediaTypeId INT, p_name VARCHAR(256), p_description TEXT, p_iconPath VARCHAR(256),
                                p_mime VARCHAR(100), OUT o_rowEffected INT)
BEGIN
  UPDATE MediaType SET Name = p_name, Description = p_description, IconPath = p_iconPath, Mime = p_mime
   WHERE MediaTypeId = p_mediaTypeId;
  SET o_rowEffected = ROW_COUNT();
END//
CREATE PROCEDURE MediaType_Delete(p_mediaTypeId INT, OUT o_rowEffected INT)
BEGIN
  DELETE FROM MediaType WHERE MediaTypeId = p_mediaTypeId;
  SET o_rowEffected = ROW_COUNT();
END//

CREATE PROCEDURE Product_Add(p_name VARCHAR(256), p_description TEXT, p_score INT, p_productImg VARCHAR(256),
                             p_quantity INT, OUT o_returnId INT)
BEGIN
  INSERT INTO Product (Name, Description, Score, ProductImg, Quantity)
  VALUES (p_name, p_description, p_score, p_productImg, p_quantity);
  SET o_returnId = LAST_INSERT_ID();
END//
CREATE PROCEDURE Product_All()
  SELECT PId, Name, Description, Score, ProductImg, Quantity FROM Product ORDER BY PId//
CREATE PROCEDURE Product_getById(p_pId INT)
  SELECT PId, Name, Description, Score, ProductImg, Quantity FROM Product WHERE PId = p_pId//
CREATE PROCEDURE Product_List(p_startRow INT, p_search VARCHAR(256))
BEGIN
  DECLARE n INT DEFAULT PageSize();
  SELECT PId, Name, Description, Score, ProductImg, Quantity FROM Product
   WHERE Name LIKE CONCAT('%', IFNULL(p_search, ''), '%') ORDER BY PId LIMIT p_startRow, n;
END//
CREATE PROCEDURE Product_Edit(p_pId INT, p_name VARCHAR(256), p_description TEXT, p_score INT, p_productImg VARCHAR(256),
                              p_quantity INT, OUT o_rowEffected INT)
BEGIN
  UPDATE Product SET Name = p_name, Description = p_description, Score = p_score, ProductImg = p_productImg,
         Quantity = p_quantity WHERE PId = p_pId;
  SET o_rowEffected = ROW_COUNT();
END//
CREATE PROCEDURE Product_Delete(p_pId INT, OUT o_rowEffected INT)
BEGIN
  DELETE FROM Product WHERE PId = p_pId;
  SET o_rowEffected = ROW_COUNT();
END//
DELIMITER ;
