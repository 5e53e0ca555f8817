/*
 * Holds the paging state of a list (current page, page size and total item count). From that state
 * it derives the row offset, the page count, the size of the current page, a "page of pages" label
 * and an SQL paging clause. Each setter raises change notifications for the properties computed
 * from it, so bound views refresh those derived values too.
 */
using System;
using System.ComponentModel;

namespace Quadabex.Library
{
    public class PagingModel : INotifyPropertyChanged
    {
        protected int _page;
        protected int _pagesize;
        protected int _totalItems;
        protected string _currentPageInformation;

        public int Page
        {
            get => _page;
            set
            {
                _page = value;
                NotifyPropertyChanged(nameof(Page));
                NotifyPropertyChanged(nameof(MorePages));
                // This name is raised by its literal string, as no member of that name is declared
                // in this class.
                NotifyPropertyChanged("VisibilityBasedOnMorePages");
                NotifyPropertyChanged(nameof(CurrentPageInformation));
            }
        }

        public int PageSize
        {
            get => _pagesize;
            set
            {
                _pagesize = value;
                NotifyPropertyChanged(nameof(PageSize));
                NotifyPropertyChanged(nameof(MorePages));
                NotifyPropertyChanged("VisibilityBasedOnMorePages");
                NotifyPropertyChanged(nameof(CurrentPageInformation));
            }
        }

        public int TotalItems
        {
            get => _totalItems;
            set
            {
                _totalItems = value;
                NotifyPropertyChanged(nameof(TotalItems));
                NotifyPropertyChanged(nameof(PageSize));
                NotifyPropertyChanged(nameof(MorePages));
                NotifyPropertyChanged("VisibilityBasedOnMorePages");
                NotifyPropertyChanged(nameof(CurrentPageInformation));
            }
        }

        public int GetPageSize
        {
            get
            {
                // Gives the full page size unless the current page is the last partial one, e.g.
                // 25 items, size 10, page 3: offset 20, 25 >= 30 fails, so it returns 25 % 10 = 5.
                if (_totalItems >= Offset + PageSize)
                {
                    return PageSize;
                }

                return _totalItems % PageSize;

            }
        }

        public int Offset
        {
            get
            {
                // Pages are 1-based: page 3 of size 10 gives offset 20, and page 1 or lower gives
                // 0.
                if (Page > 1)
                {
                    return (Page - 1) * PageSize;
                }
                else
                {
                    return 0;
                }

            }
        }

        /// <summary>
        /// Divides as double so a partial page counts: 25 items of size 10 gives 2.5, rounded up to
        /// 3.
        /// </summary>
        public int TotalPagesAvailable => (int)Math.Ceiling((double)TotalItems / PageSize);

        public string CurrentPageInformation => $"{Page} of {TotalPagesAvailable}";

        public bool MorePages => Page < TotalPagesAvailable;

        public string GetCurrentPageSqlStatement(string orderby)
        {
            // The orderby text is inserted as given, and the fetch count is PageSize rather than
            // GetPageSize.
            return $"order by {orderby} offset ({Offset}) Rows fetch next ({PageSize}) Rows only";
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void NotifyPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }

}
