/*
 * Holds the SQLite-backed EF Core context and a shared paging helper: a caller supplies a query
 * over a fresh context, and GetResult counts it, cuts one newest-first page, projects the rows to
 * grid DTOs and tags each row with a table type. The inbox DAL method is one such caller.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using AutoMapper;
using AutoMapper.QueryableExtensions;
using DAL.Workflow.ApplicationContext;
using Microsoft.EntityFrameworkCore;
using Models.Workflow;
using Models.Workflow.AdministrativeRequests;
using Models.Workflow.AdministrativeRequests.Dto;
using SST.ExtensionMethods.Paging;
using SST.ExtensionMethods.Paging.InputDto;

namespace DAL.Workflow.ApplicationContext
{
    public class WorkflowContext : DbContext
    {
        public DbSet<OverTimeRequest> OverTimeRequests { get; set; }

        protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
        {
            // The variable is read each time a context configures itself, so setting WORKFLOW_DB
            // before creating a context points it at another database, as the tests do.
            optionsBuilder.UseSqlite(Environment.GetEnvironmentVariable("WORKFLOW_DB") ?? "Data Source=workflow.db");
        }
    }
}

namespace DAL.Workflow
{
    public class QueryInfo
    {
        public WorkflowContext Database { get; set; }
    }

    public static class PagingQueryExtensions
    {
        /// <summary>
        /// Built once and shared; ProjectTo relies on AutoMapper flattening, so RequestStatusName
        /// and CreationUserName come from RequestStatus.Name and CreationUser.Name within the
        /// query.
        /// </summary>
        private static readonly MapperConfiguration mapperConfiguration = new MapperConfiguration(c => c.CreateMap<OverTimeRequest, OverTimeRequestGridDto>());

        public static async Task<PagingResult<OverTimeRequestGridDto>> GetResult(this PagingDataSearchRequestsFilters search, Func<QueryInfo, IQueryable<OverTimeRequest>> queryFunc, TableRequestType tableRequestType)
        {
            using var database = new WorkflowContext();
            var query = queryFunc(new QueryInfo { Database = database });
            // TotalCount covers every match before paging; for example, PageIndex 1 and PageSize 2
            // over three rows skip two and return only Id 1.
            var result = new PagingResult<OverTimeRequestGridDto> { TotalCount = await query.CountAsync() };
            result.Items = await query.OrderByDescending(r => r.Id).Skip(search.PageIndex * search.PageSize).Take(search.PageSize)
                .ProjectTo<OverTimeRequestGridDto>(mapperConfiguration).ToListAsync();
            result.Items.ForEach(i => i.TableRequestType = tableRequestType);
            return result;
        }
    }
}

namespace DAL.Workflow.FunctionalityCollection.SystemBaseCollection.InquiryCollection.PagingCollection
{
    public class OverTimeRequestDal
    {
        public async Task<PagingResult<OverTimeRequestGridDto>> GetPagingDataInboxRequests(PagingDataSearchRequestsFilters data)
        {
            // Keeps requests that have a still-undecided (null) approval for this approver, so
            // requests the approver has already approved or rejected drop out.
            return await data.GetResult(q => q.Database.OverTimeRequests
                .Where(r => r.Approvals.Any(a => a.ApprovalEmployeeId == data.CurrentApprovalEmployeeId && a.IsApproved == null)), TableRequestType.MyApprovalRequired);
        }
    }
}
