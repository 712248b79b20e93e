/*
 * Defines the workflow entities that EF Core maps (an overtime request with its requester, status,
 * creator and approvals), the search and grid DTOs, and the enums that drive organogram rules and
 * row tagging.
 */
using System.Collections.Generic;
using SST.ExtensionMethods.Paging.InputDto;

namespace Models.Workflow
{
    public enum OrganogramType { Unknown, Executive, Institutional, Supervisory, Directorate, Department }

    public enum TableRequestType { NotSet, MyRequests, MyApprovalRequired }

    /// <summary>
    /// Extends the paging filter with the requester id and the caller's organogram position, which
    /// the rule-based query reads.
    /// </summary>
    public class RequestSearchDto : PagingDataSearchRequestsFilters
    {
        public int CurrentRequestEmployeeId { get; set; }
        public OrganogramType CurrentUserOrganogramType { get; set; }
        /// <summary>
        /// Starts empty rather than null, so a collection initializer such as { 6 } adds to it.
        /// </summary>
        public List<int> CurrentUserOrganogramIds { get; set; } = new List<int>();
    }

    public class Employee
    {
        public int Id { get; set; }
        public int? DepartmentId { get; set; }
        public int? WorkPlaceId { get; set; }
        public int? SectionId { get; set; }
    }

    public class User
    {
        public int Id { get; set; }
        public string Name { get; set; }
    }

    public class RequestStatus
    {
        public int Id { get; set; }
        public string Name { get; set; }
    }

    public class Approval
    {
        public int Id { get; set; }
        public int OverTimeRequestId { get; set; }
        public int ApprovalEmployeeId { get; set; }
        /// <summary>
        /// Null means undecided; the inbox query keeps only requests whose approval for the
        /// approver is still null.
        /// </summary>
        public bool? IsApproved { get; set; }
    }
}

namespace Models.Workflow.AdministrativeRequests
{
    public class OverTimeRequest
    {
        public int Id { get; set; }
        public int RequestEmployeeId { get; set; }
        public Employee RequestEmployee { get; set; }
        public int RequestStatusId { get; set; }
        public RequestStatus RequestStatus { get; set; }
        public int CreationUserId { get; set; }
        public User CreationUser { get; set; }
        /// <summary>
        /// Approval.OverTimeRequestId follows EF Core's foreign-key naming convention for this
        /// collection.
        /// </summary>
        public List<Approval> Approvals { get; set; }
    }
}

namespace Models.Workflow.AdministrativeRequests.Dto
{
    public class OverTimeRequestGridDto
    {
        public int Id { get; set; }
        public string RequestStatusName { get; set; }
        public string CreationUserName { get; set; }
        /// <summary>
        /// Filled by GetResult after projection, not read from the entity.
        /// </summary>
        public TableRequestType TableRequestType { get; set; }
    }
}
