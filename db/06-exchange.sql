-- The product exchange (Services.ExchangeSer).
DELIMITER //
CREATE PROCEDURE Exchangelog_GetMemIdByUsername(p_userName VARCHAR(256), OUT o_memId INT)
  SET o_memId = (SELECT MemId FROM MemberInfo WHERE UserName = p_userName)//
CREATE PROCEDURE MemOrder_AddNewOrder(p_memId INT, OUT o_returnId INT)
BEGIN
  INSERT INTO MemOrder (MemId) VALUES (p_memId);
  SET o_returnId = LAST_INSERT_ID();
END//
-- A line takes its quantity from the product's stock (a NULL stock is not counted) and its points,
-- Score times quantity, from the member's Point. Without the stock it changes nothing and says so.
CREATE PROCEDURE Exchangelog_AddNewOrderDetail(p_orderId INT, p_pId INT, p_quantity INT, OUT o_errorMessage VARCHAR(256))
BEGIN
  DECLARE v_stock, v_score INT;
  SELECT Quantity, Score INTO v_stock, v_score FROM Product WHERE PId = p_pId FOR UPDATE;
  IF v_score IS NULL OR v_stock < p_quantity THEN
    SET o_errorMessage = 'Out of stock';
  ELSE
    INSERT INTO MemExchangeLog (OrderId, PId, Quantity, Score) VALUES (p_orderId, p_pId, p_quantity, v_score);
    UPDATE Product SET Quantity = Quantity - p_quantity WHERE PId = p_pId;
    UPDATE Member m JOIN MemOrder o ON o.MemId = m.MemId SET m.Point = m.Point - v_score * p_quantity
     WHERE o.OrderId = p_orderId;
    SET o_errorMessage = '';
  END IF;
END//
CREATE PROCEDURE Exchangelog_ListOrderDetailByOrderId(p_orderId INT)
  SELECT l.ExLogId, l.PId, l.Score, p.Name, p.ProductImg, l.Quantity
    FROM MemExchangeLog l JOIN Product p ON p.PId = l.PId WHERE l.OrderId = p_orderId ORDER BY l.ExLogId//
-- searchString matches the member's user name, searchDate (NULL for any) the day of the order;
-- type 0 lists every status, any other type only the orders in status.
CREATE PROCEDURE MemOrder_List(p_startRow INT, p_search VARCHAR(256), p_searchDate DATE, p_status INT, p_type INT)
BEGIN
  DECLARE n INT DEFAULT PageSize();
  SELECT o.OrderId, o.MemId, o.DateExchange, o.Status, m.UserName FROM MemOrder o JOIN MemberInfo m ON m.MemId = o.MemId
   WHERE m.UserName LIKE CONCAT('%', IFNULL(p_search, ''), '%')
     AND (p_searchDate IS NULL OR DATE(o.DateExchange) = p_searchDate)
     AND (p_type = 0 OR o.Status = p_status)
   ORDER BY o.DateExchange DESC, o.OrderId DESC LIMIT p_startRow, n;
END//
CREATE PROCEDURE MemOrder_UpdateStatus(p_orderId INT, p_status INT, OUT o_result VARCHAR(256))
BEGIN
  UPDATE MemOrder SET Status = p_status WHERE OrderId = p_orderId;
  SET o_result = IF(ROW_COUNT() > 0, 'Order status updated', 'Order not found');
END//
DELIMITER ;
