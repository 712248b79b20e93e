/*
 * Declares the overtime-request application service contract, four queries that each return one
 * page of grid rows, alongside an empty class and two empty interfaces.
 */
using System.Threading.Tasks;
using Models.Workflow;
using Models.Workflow.AdministrativeRequests.Dto;
using SST.ExtensionMethods.Paging;
using SST.ExtensionMethods.Paging.InputDto;

namespace BLL.Workflow.AppServices
{
    public class WFCommonRequestFunctions
    {
    }
}

namespace BLL.Workflow._IAppServices
{
    public interface ILogData
    {
    }

    public interface ISendMailData
    {
    }
}

namespace BLL.Workflow._IAppServices.AdministrativeRequests
{
    public interface IOverTimeRequestAppService
    {
        Task<PagingResult<OverTimeRequestGridDto>> GetMyRequests(RequestSearchDto search);
        Task<PagingResult<OverTimeRequestGridDto>> GetMyApprovals(RequestSearchDto search);
        Task<PagingResult<OverTimeRequestGridDto>> GetAllByRule(RequestSearchDto search);
        /// <summary>
        /// Takes the base paging filter rather than RequestSearchDto, so only the page position and
        /// the approver id reach the inbox query.
        /// </summary>
        Task<PagingResult<OverTimeRequestGridDto>> GetPagingDataInboxRequests(PagingDataSearchRequestsFilters data);
    }
}
