/*
 * A generic paging envelope and the base filter type that every overtime query accepts.
 */
using System.Collections.Generic;

namespace SST.ExtensionMethods.Paging
{
    public class PagingResult<T>
    {
        public List<T> Items { get; set; }
        public int TotalCount { get; set; }
    }
}

namespace SST.ExtensionMethods.Paging.InputDto
{
    public class PagingDataSearchRequestsFilters
    {
        /// <summary>
        /// Zero-based; GetResult skips PageIndex * PageSize rows.
        /// </summary>
        public int PageIndex { get; set; }
        public int PageSize { get; set; } = 10;
        public int CurrentApprovalEmployeeId { get; set; }
    }
}
