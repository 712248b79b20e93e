/*
 * Serves a paged inbox listing of overtime requests by handing the caller's search filters to the
 * data-access layer and returning its page.
 */
using System;
using System.Threading.Tasks;
using BLL.Workflow._IAppServices;
using BLL.Workflow._IAppServices.AdministrativeRequests;
using DAL.Workflow.FunctionalityCollection.SystemBaseCollection.InquiryCollection.PagingCollection;
using Models.Workflow;
using Models.Workflow.AdministrativeRequests;
using Models.Workflow.AdministrativeRequests.Dto;
using SST.ExtensionMethods.Paging.InputDto;
using SST.ExtensionMethods.Paging;
using Mapper = AutoMapper.Mapper;
using SST.ExtensionMethods;

namespace BLL.Workflow.AppServices.AdministrativeRequests
{
    public partial class OverTimeRequestAppService : WFCommonRequestFunctions, IOverTimeRequestAppService, ILogData, ISendMailData
    {
        /// <summary>
        /// Built when the service is constructed rather than passed in, so each service instance
        /// owns its own data-access object.
        /// </summary>
        private readonly OverTimeRequestDal overTimeRequestDal = new OverTimeRequestDal();

        /// <summary>
        /// Applies no checks or mapping of its own, so any paging or search rules come from the
        /// data layer.
        /// </summary>
        public async Task<PagingResult<OverTimeRequestGridDto>> GetPagingDataInboxRequests(PagingDataSearchRequestsFilters data) {
            return await overTimeRequestDal.GetPagingDataInboxRequests(data);
        }
    }
}
