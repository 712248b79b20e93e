/*
 * Builds paged grid results of overtime requests for three views: the caller's own requests, those
 * awaiting their approval, and those within their organogram scope. Each method sets a filter
 * expression and wraps it in a query function over q.Database.OverTimeRequests that eager-loads
 * RequestStatus and CreationUser. It then hands that function to search.GetResult along with a
 * TableRequestType. The filters stay Expression trees so Entity Framework can translate them into
 * the database query.
 */
using AutoMapper;
using DAL.Workflow;
using Microsoft.EntityFrameworkCore;
using Models.Workflow;
using Models.Workflow.AdministrativeRequests;
using Models.Workflow.AdministrativeRequests.Dto;
using SST.ExtensionMethods;
using SST.ExtensionMethods.Paging;
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;

namespace BLL.Workflow.AppServices.AdministrativeRequests
{
    public partial class OverTimeRequestAppService : WFCommonRequestFunctions, _IAppServices.AdministrativeRequests.IOverTimeRequestAppService, _IAppServices.ILogData, _IAppServices.ISendMailData
    {
        /// <summary>
        /// Only requests whose RequestEmployeeId equals search.CurrentRequestEmployeeId are kept;
        /// the search object is captured, so its value is read when the query is built.
        /// </summary>
        public async Task<PagingResult<OverTimeRequestGridDto>> GetMyRequests(RequestSearchDto search)
        {
            //set prefilter
            Expression<Func<OverTimeRequest, bool>> preFilter = r => r.RequestEmployeeId == search.CurrentRequestEmployeeId;
            
            //set prepare primary query action
            Func<QueryInfo, IQueryable<OverTimeRequest>> queryFunc = (q) => {
                // The two Includes load status and creator in the same query, so they sit
                // alongside each request in the grid result.
                return q.Database.OverTimeRequests
                    .Where(preFilter)
                    .Include(r => r.RequestStatus)
                    .Include(r => r.CreationUser);
            };
            
            //return result
            return await search.GetResult(queryFunc, TableRequestType.MyRequests);
        }

        /// <summary>
        /// A request matches if any of its approvals names the current approval employee, whatever
        /// state that approval is in.
        /// </summary>
        public async Task<PagingResult<OverTimeRequestGridDto>> GetMyApprovals(RequestSearchDto search)
        {
            //set prefilter
            Expression<Func<OverTimeRequest, bool>> preFilter = r => r.Approvals.Any(a => a.ApprovalEmployeeId == search.CurrentApprovalEmployeeId);

            //set prepare primary query action
            Func<QueryInfo, IQueryable<OverTimeRequest>> queryFunc = (q) => {
                return q.Database.OverTimeRequests
                    .Where(preFilter)
                    .Include(r => r.RequestStatus)
                    .Include(r => r.CreationUser);
            };

            //return result
            return await search.GetResult(queryFunc, TableRequestType.MyApprovalRequired);
        }

        /// <summary>
        /// The rule starts as match-all, so an organogram type with no branch below leaves every
        /// request in the result.
        /// </summary>
        public async Task<PagingResult<OverTimeRequestGridDto>> GetAllByRule(RequestSearchDto search)
        {
            //set prefilter
            Expression<Func<OverTimeRequest, bool>> rule = r => true;
            
            if (search.CurrentUserOrganogramType == OrganogramType.Executive)
            {
                // Note: the condition optimized for performance, so conplexity added.
                // The simple way is to remove the first part from "true ||".
                rule = r => true || search.CurrentUserOrganogramIds.Contains(r.RequestEmployee.DepartmentId.Value);
            }
            else if(search.CurrentUserOrganogramType == OrganogramType.Unknown)
            {
                // Unknown organogram type matches nothing, giving an empty page.
                rule = r => false;
            } 
            else if(search.CurrentUserOrganogramType == OrganogramType.Institutional)
            {
                // Note: the condition optimized for performance, so conplexity added.
                // The simple way is to remove the first part from "true ||".
                rule = r => true || search.CurrentUserOrganogramIds.Contains(r.RequestEmployee.WorkPlaceId.Value);
            }
            else if (search.CurrentUserOrganogramType == OrganogramType.Supervisory)
            {
                // Supervisory and Department both scope by the requester's SectionId. For example,
                // with ids {4, 7}, a requester in section 7 is included and one in section 5 is
                // not.
                rule = r => search.CurrentUserOrganogramIds.Contains(r.RequestEmployee.SectionId.Value);
            }
            else if(search.CurrentUserOrganogramType == OrganogramType.Directorate)
            {
                // Directorate scopes by the requester's DepartmentId instead of section.
                rule = r => search.CurrentUserOrganogramIds.Contains(r.RequestEmployee.DepartmentId.Value);
            }
            else if(search.CurrentUserOrganogramType == OrganogramType.Department)
            {
                rule = r => search.CurrentUserOrganogramIds.Contains(r.RequestEmployee.SectionId.Value);
            }

            //set prepare primary query action
            Func<QueryInfo, IQueryable<OverTimeRequest>> queryFunc = (q) => {
                // The chosen rule is applied here, and the result is tagged
                // TableRequestType.NotSet rather than a requests or approvals view.
                return q.Database.OverTimeRequests
                    .Where(rule)
                    .Include(r => r.RequestStatus)
                    .Include(r => r.CreationUser);
            };

            //return result
            return await search.GetResult(queryFunc, TableRequestType.NotSet);
        }
    }
}
