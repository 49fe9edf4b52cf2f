/*
 * Holds one page of results; TotalRecords counts every matching row, not just Items, so the paging
 * test gets 5 total with 2 items.
 */
using System.Collections.Generic;

namespace GALREVAN.Framework.Common.Responses
{
    public class Pagination<T>
    {
        public Pagination(IEnumerable<T> items, int totalRecords, int currentPage, int pageSize)
        {
            Items = items;
            TotalRecords = totalRecords;
            CurrentPage = currentPage;
            PageSize = pageSize;
        }

        public IEnumerable<T> Items { get; }
        public int TotalRecords { get; }
        public int CurrentPage { get; }
        public int PageSize { get; }
    }
}
