/*
 * Runs the overtime app service against a fresh SQLite file for each test: the constructor points
 * WORKFLOW_DB at a temp file, migrates it and seeds three requests, and each test checks ids,
 * counts and row tags on the pages returned.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using BLL.Workflow.AppServices.AdministrativeRequests;
using DAL.Workflow.ApplicationContext;
using Microsoft.EntityFrameworkCore;
using Models.Workflow;
using Models.Workflow.AdministrativeRequests;
using SST.ExtensionMethods.Paging.InputDto;
using Xunit;

namespace Workflow.Tests
{
    public class OverTimeRequestAppServiceTests
    {
        private readonly OverTimeRequestAppService service = new OverTimeRequestAppService();

        public OverTimeRequestAppServiceTests()
        {
            // xUnit builds a new class instance for each test, so each test gets its own database
            // file.
            Environment.SetEnvironmentVariable("WORKFLOW_DB", "Data Source=" + Path.GetTempFileName());
            using (var database = new WorkflowContext())
            {
                database.Database.Migrate();
                Employee[] employees = { new Employee { Id = 1, SectionId = 5 }, new Employee { Id = 2, SectionId = 6 } };
                for (var i = 0; i < 3; i++)
                {
                    // Every request gets an approver 9 row, approved only for request 1, and an
                    // undecided approver 8 row; requests 1 and 3 share employee 1 (section 5), and
                    // request 2 has employee 2 (section 6).
                    var approvals = new List<Approval> { new Approval { ApprovalEmployeeId = 9, IsApproved = i == 0 ? true : null }, new Approval { ApprovalEmployeeId = 8 } };
                    database.OverTimeRequests.Add(new OverTimeRequest { Id = i + 1, RequestEmployee = employees[i % 2], RequestStatus = new RequestStatus { Name = "New" }, CreationUser = new User { Name = "Sara" }, Approvals = approvals });
                }
                database.SaveChanges();
            }
        }

        [Fact]
        public async Task GetMyRequestsReturnsTheRequestersRows()
        {
            var page = await service.GetMyRequests(new RequestSearchDto { CurrentRequestEmployeeId = 1 });
            // Employee 1 requested ids 1 and 3, which come back newest first.
            Assert.Equal(new[] { 3, 1 }, page.Items.Select(i => i.Id));
            Assert.All(page.Items, i => Assert.Equal(("New", "Sara", TableRequestType.MyRequests), (i.RequestStatusName, i.CreationUserName, i.TableRequestType)));
        }

        [Fact]
        public async Task GetMyApprovalsPagesNewestFirst()
        {
            var page = await service.GetMyApprovals(new RequestSearchDto { CurrentApprovalEmployeeId = 9, PageIndex = 1, PageSize = 2 });
            // All three requests have an approver 9 row, so TotalCount is 3 even though one is
            // approved; page 1 of size 2 holds only Id 1.
            Assert.Equal((3, 1, TableRequestType.MyApprovalRequired), (page.TotalCount, page.Items.Single().Id, page.Items[0].TableRequestType));
        }

        [Fact]
        public async Task InboxHoldsOnlyTheReviewersUndecidedApprovals()
        {
            var page = await service.GetPagingDataInboxRequests(new PagingDataSearchRequestsFilters { CurrentApprovalEmployeeId = 9 });
            // Request 1 drops out because approver 9 has already decided it.
            Assert.Equal(new[] { 3, 2 }, page.Items.Select(i => i.Id));
        }

        [Fact]
        public async Task GetAllByRuleFollowsTheOrganogram()
        {
            var section = await service.GetAllByRule(new RequestSearchDto { CurrentUserOrganogramType = OrganogramType.Supervisory, CurrentUserOrganogramIds = { 6 } });
            // Expects only request 2, the one whose employee has SectionId 6.
            Assert.Equal(2, section.Items.Single().Id);
            var unknown = await service.GetAllByRule(new RequestSearchDto { CurrentUserOrganogramType = OrganogramType.Unknown });
            Assert.Equal((0, 0), (unknown.TotalCount, unknown.Items.Count));
        }
    }
}
