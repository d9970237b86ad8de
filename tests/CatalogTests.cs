/*
 * Checks the category, media type and product services end to end against the test database. Each
 * test creates a uniquely named record, reads it back through the lookup and listing calls, edits
 * it and deletes it. The unique name serves as the filter, so rows left by other tests do not
 * interfere. The edit and delete calls return the number of rows affected, which the tests use to
 * tell a real id from a missing one.
 */
using System.Linq;
using Xunit;

namespace Mitenex.Business.Server.Tests
{
    public class CatalogTests
    {
        [Fact]
        public void CategoriesAreAddedFoundPagedEditedAndDeleted()
        {
            var categories = new CategorySer();
            var name = TestData.Unique("Cat");
            var id = categories.AddNewCategory(new Category { Name = name, Description = "d", IconPath = "i.png" });
            Assert.Equal("i.png", categories.Category_Get(id).IconPath);
            Assert.Contains(categories.AllCategories(), c => c.CatId == id && c.Name == name);
            // With the unique name as the filter, this category is the only match.
            Assert.Equal(id, categories.ListCategories(0, name).Single().CatId);

            // Ten more names share the prefix, which makes 11 matches in all.
            for (var i = 0; i < 10; i++) categories.AddNewCategory(new Category { Name = name + i });
            int totalPage;
            // Search pages hold 10 rows, so 11 matches give a full first page, 2 pages in total
            // and a second page holding the one remaining row, name + 9.
            Assert.Equal(10, categories.Category_Search(name, 1, out totalPage).Count);
            Assert.Equal(2, totalPage);
            Assert.Equal(name + 9, categories.Category_Search(name, 2, out totalPage).Single().Name);

            // The edit changes the name and icon, and reading the record back shows the new name.
            Assert.Equal(1, categories.EditCategory(new Category { CatId = id, Name = name + "x", IconPath = "j.png" }));
            Assert.Equal(name + "x", categories.Category_Get(id).Name);
            Assert.Equal(0, categories.EditCategory(new Category { CatId = -1, Name = "none" }));
            // Deleting twice gives 1 and then 0, and the renamed category no longer appears in the
            // list.
            Assert.Equal(1, categories.DeleteCategory(id));
            Assert.Equal(0, categories.DeleteCategory(id));
            Assert.Empty(categories.ListCategories(0, name + "x"));
        }

        [Fact]
        public void MediaTypesAreAddedListedEditedAndDeleted()
        {
            var mediaTypes = new MediaTypeSer();
            var name = TestData.Unique("Type");
            var id = mediaTypes.AddNewMediaType(new MediaType { Name = name, Mime = "image/png", IconPath = "p.png" });
            Assert.Equal("image/png", mediaTypes.AllMediaTypes().Single(m => m.MediaTypeId == id).Mime);
            var listed = mediaTypes.ListMediaTypes(0, name).Single();
            Assert.Equal("p.png", listed.IconPath);
            Assert.Equal("image/png", listed.Mime);
            // Name is kept the same while Mime changes, and AllMediaTypes then reports the new
            // Mime.
            Assert.Equal(1, mediaTypes.EditMediaType(new MediaType { MediaTypeId = id, Name = name, Mime = "image/jpeg" }));
            Assert.Equal("image/jpeg", mediaTypes.AllMediaTypes().Single(m => m.MediaTypeId == id).Mime);
            Assert.Equal(1, mediaTypes.DeleteMediaType(id));
            Assert.Equal(0, mediaTypes.DeleteMediaType(id));
            Assert.Empty(mediaTypes.ListMediaTypes(0, name));
        }

        [Fact]
        public void ProductsAreAddedListedEditedAndDeleted()
        {
            var products = new ProductSer();
            var name = TestData.Unique("Prod");
            var id = products.AddNewProduct(new Product { Name = name, Score = 30, Quantity = 4, ProductImg = "p.png" });
            var product = products.GetProductById(id);
            // Quantity is nullable, which is why .Value is read here.
            Assert.Equal(new[] { 30, 4 }, new[] { product.Score, product.Quantity.Value });
            Assert.Contains(products.AllProducts(), p => p.PId == id);
            Assert.Equal(id, products.ListProducts(0, name).Single().PId);
            // Editing with a null Quantity clears the stored quantity rather than keeping the old
            // one.
            Assert.Equal(1, products.EditProduct(new Product { PId = id, Name = name, Score = 50, Quantity = null }));
            Assert.Null(products.GetProductById(id).Quantity);
            Assert.Equal(0, products.EditProduct(new Product { PId = -1, Name = name }));
            Assert.Equal(1, products.DeleteProduct(id));
            Assert.Equal(0, products.DeleteProduct(id));
            Assert.Empty(products.ListProducts(0, name));
        }
    }
}
