/*
 * Checks PagingModel through models built by one helper, covering the notifications raised when
 * Page is set, the page text, MorePages, offset, rows on the last page and the SQL paging clause.
 */
using System.Collections.Generic;
using Xunit;

namespace Quadabex.Library.Tests
{
    public class PagingModelTests
    {
        private static PagingModel Model(int totalItems, int pageSize, int page)
        {
            return new PagingModel { TotalItems = totalItems, PageSize = pageSize, Page = page };
        }

        [Fact]
        public void SettingPageRaisesPageAndTheNamesComputedFromIt()
        {
            var model = Model(45, 20, 1);
            var names = new List<string>();
            // Subscribes only after construction, so notifications raised by the initializer in
            // Model are not recorded.
            model.PropertyChanged += (sender, e) => names.Add(e.PropertyName);

            model.Page = 2;

            Assert.Equal(new[] { "Page", "MorePages", "VisibilityBasedOnMorePages", "CurrentPageInformation" }, names);
        }

        [Fact]
        public void PageInformationAndMorePagesFollowThePage()
        {
            Assert.Equal("1 of 3", Model(45, 20, 1).CurrentPageInformation);
            Assert.True(Model(45, 20, 2).MorePages);
            Assert.False(Model(45, 20, 3).MorePages);
        }

        [Fact]
        public void OffsetAndGetPageSizeGiveTheRowsOfThePage()
        {
            // Pages 0 and 1 both expect offset 0; page 3 with 20-row pages expects (3 - 1) × 20 =
            // 40.
            Assert.Equal(0, Model(45, 20, 0).Offset);
            Assert.Equal(0, Model(45, 20, 1).Offset);
            Assert.Equal(40, Model(45, 20, 3).Offset);
            // The last page holds the remainder, 45 - 40 = 5 rows, while 40 items split exactly
            // leave a full 20 on page 2.
            Assert.Equal(5, Model(45, 20, 3).GetPageSize);
            Assert.Equal(20, Model(40, 20, 2).GetPageSize);
        }

        [Fact]
        public void SqlStatementFetchesTheCurrentPage()
        {
            Assert.Equal("order by Id offset (40) Rows fetch next (20) Rows only", Model(45, 20, 3).GetCurrentPageSqlStatement("Id"));
        }
    }
}
