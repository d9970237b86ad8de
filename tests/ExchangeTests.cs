/*
 * Tests the exchange service, which turns a member's cart of products into an order. The tests
 * check that a cart with enough stock makes one order with its lines and takes both stock and
 * points, and that a cart with any line short of stock changes nothing. They also check how orders
 * are filtered and how their status is updated. Each test makes its own member and products with a
 * known score and stock, so quantities and points can be traced exactly.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Mitenex.Business.Server.Model;
using Mitenex.Business.Server.Services;
using Xunit;

namespace Mitenex.Business.Server.Tests
{
    public class ExchangeTests
    {
        private readonly ExchangeSer exchange = new ExchangeSer();
        private readonly ProductSer products = new ProductSer();

        private int NewProduct(int score, int quantity)
        {
            return products.AddNewProduct(new Product { Name = TestData.Unique("Gift"), Score = score, Quantity = quantity });
        }

        /// <summary>
        /// Builds cart lines from pairs of product id and quantity, so Cart(u, a, 2, b, 1) gives
        /// two lines: a with 2 and b with 1. An odd count of numbers reads past the end of the
        /// array and throws.
        /// </summary>
        private static List<MemberExchangeLog> Cart(string userName, params int[] pIdAndQuantity)
        {
            var cart = new List<MemberExchangeLog>();
            for (var i = 0; i < pIdAndQuantity.Length; i += 2)
                cart.Add(new MemberExchangeLog { UserName = userName, PId = pIdAndQuantity[i], QuantityToOrder = pIdAndQuantity[i + 1] });
            return cart;
        }

        [Fact]
        public void ACartBecomesAnOrderThatTakesStockAndPoints()
        {
            var mem = TestData.NewMember();
            var pen = NewProduct(2, 5);
            var cup = NewProduct(3, 1);
            // An empty string means the cart was accepted.
            Assert.Equal("", exchange.AddNewShoppingCart(Cart(mem.UserName, pen, 2, cup, 1)));

            // With no date or status filter, the member's single order holds both lines in cart
            // order.
            var order = exchange.ListAllOrder(0, mem.UserName, "", 0, 0).Single();
            Assert.Equal(mem.MemId, order.MemId);
            Assert.Equal(new[] { pen, cup }, order.OrderDetail.Select(l => l.PId));
            Assert.Equal(new[] { 2, 1 }, order.OrderDetail.Select(l => l.QuantityToOrder));
            // Ordering 2 pens takes the pen stock from 5 to 3.
            Assert.Equal(3, products.GetProductById(pen).Quantity);
            // Points are charged at score times quantity, 2*2 + 3*1 = 7. The cart is accepted even
            // though the new member starts at 0 points, which leaves -7.
            Assert.Equal(-7, exchange.GetMemberByUsername(mem.UserName).Point);
        }

        [Fact]
        public void AnOutOfStockLineLeavesNoOrderStockOrPointChange()
        {
            var mem = TestData.NewMember();
            var pen = NewProduct(2, 5);
            var cup = NewProduct(3, 1);
            // The cup has 1 in stock and 2 are asked for, so the message names the cup's id. The
            // pen line is not applied either: there is no order, the pen stock stays at 5 and the
            // points stay at 0.
            Assert.Equal(cup + " is out of stock !", exchange.AddNewShoppingCart(Cart(mem.UserName, pen, 2, cup, 2)));
            Assert.Empty(exchange.ListAllOrder(0, mem.UserName, "", 0, 0));
            Assert.Equal(5, products.GetProductById(pen).Quantity);
            Assert.Equal(0, exchange.GetMemberByUsername(mem.UserName).Point);
        }

        [Fact]
        public void GetMemberByUsernameGivesNameEmailPointAndCmnd()
        {
            var mem = TestData.NewMember();
            // CMND is saved through the account service first, so the exchange lookup can be seen
            // to read it back.
            mem.CMND = "777";
            string msg;
            new AccountSer().EditProfilesMember(mem, out msg);
            var found = exchange.GetMemberByUsername(mem.UserName);
            Assert.Equal(new[] { "Ann", "Le", mem.Email, "777" }, new[] { found.FirstName, found.LastName, found.Email, found.CMND });
        }

        [Fact]
        public void OrdersAreFilteredByDateAndStatusAndTheirStatusUpdated()
        {
            var mem = TestData.NewMember();
            var pen = NewProduct(1, 10);
            // Two separate carts make two separate orders.
            exchange.AddNewShoppingCart(Cart(mem.UserName, pen, 1));
            exchange.AddNewShoppingCart(Cart(mem.UserName, pen, 1));
            var orders = exchange.ListAllOrder(0, mem.UserName, "", 0, 0);
            Assert.Equal(2, orders.Count);
            Assert.Single(exchange.ListAllOrder(1, mem.UserName, "", 0, 0));
            // The date filter is a yyyy-MM-dd string. Today's date keeps both orders and a past
            // date drops both.
            Assert.Equal(2, exchange.ListAllOrder(0, mem.UserName, DateTime.Now.ToString("yyyy-MM-dd"), 0, 0).Count);
            Assert.Empty(exchange.ListAllOrder(0, mem.UserName, "2001-01-01", 0, 0));

            var done = orders.First();
            // Status 2 is written back through UpdateOrderStatus, which reports success with a
            // message.
            done.Status = 2;
            Assert.Equal("Order status updated", exchange.UpdateOrderStatus(done));
            // Passing 2 in the status position returns only the order whose status was just
            // changed.
            Assert.Equal(done.OrderId, exchange.ListAllOrder(0, mem.UserName, "", 2, 1).Single().OrderId);
            Assert.Single(exchange.ListAllOrder(0, mem.UserName, "", 0, 1));
            // An unknown order id gives a message rather than an exception.
            Assert.Equal("Order not found", exchange.UpdateOrderStatus(new MemberOrderViewModel { OrderId = -1 }));
        }
    }
}
