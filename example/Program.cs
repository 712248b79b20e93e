/*
 * Migrates the workflow database, builds one search from the command line and prints each of the
 * four overtime-request pages from the app service as JSON, in the order they are awaited.
 */
using System;
using System.Linq;
using System.Text.Json;
using System.Threading.Tasks;
using BLL.Workflow.AppServices.AdministrativeRequests;
using DAL.Workflow.ApplicationContext;
using Microsoft.EntityFrameworkCore;
using Models.Workflow;

namespace Workflow.Example
{
    public static class Program
    {
        public static async Task Main(string[] args)
        {
            new WorkflowContext().Database.Migrate();
            // Expected arguments: an employee id (used as both requester and approver), an
            // organogram type name, then any organogram ids; a malformed number or unknown type
            // name throws here.
            var search = new RequestSearchDto
            {
                CurrentRequestEmployeeId = int.Parse(args[0]),
                CurrentApprovalEmployeeId = int.Parse(args[0]),
                CurrentUserOrganogramType = Enum.Parse<OrganogramType>(args[1]),
                CurrentUserOrganogramIds = args.Skip(2).Select(int.Parse).ToList()
            };
            var service = new OverTimeRequestAppService();
            foreach (var page in new[] { await service.GetMyRequests(search), await service.GetMyApprovals(search), await service.GetAllByRule(search), await service.GetPagingDataInboxRequests(search) })
            {
                Console.WriteLine(JsonSerializer.Serialize(page));
            }
        }
    }
}
