namespace Migrations.Workflow.Migrations
{
	using DAL.Workflow.ApplicationContext;
	using Microsoft.EntityFrameworkCore;
	using Microsoft.EntityFrameworkCore.Infrastructure;
	using Microsoft.EntityFrameworkCore.Migrations;

    /// <inheritdoc />
    [DbContext(typeof(WorkflowContext))]
    [Migration("20230730000000_FingerAreaProjectTables")]
    public partial class FingerAreaProjectTables : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // WorkflowContext declares no mapping, so these names must match EF Core conventions:
            // OverTimeRequests after the DbSet, the other tables after their entity classes.
            // Organogram ids are nullable because an employee may lack any of them.
            migrationBuilder.CreateTable(
                name: "Employee",
                columns: table => new { Id = table.Column<int>(), DepartmentId = table.Column<int>(nullable: true), WorkPlaceId = table.Column<int>(nullable: true), SectionId = table.Column<int>(nullable: true) },
                constraints: table => table.PrimaryKey("PK_Employee", x => x.Id));

            migrationBuilder.CreateTable(
                name: "User",
                columns: table => new { Id = table.Column<int>(), Name = table.Column<string>(nullable: true) },
                constraints: table => table.PrimaryKey("PK_User", x => x.Id));

            migrationBuilder.CreateTable(
                name: "RequestStatus",
                columns: table => new { Id = table.Column<int>(), Name = table.Column<string>(nullable: true) },
                constraints: table => table.PrimaryKey("PK_RequestStatus", x => x.Id));

            // RequestEmployeeId, RequestStatusId and CreationUserId back the navigations of the
            // same name without the Id suffix.
            migrationBuilder.CreateTable(
                name: "OverTimeRequests",
                columns: table => new { Id = table.Column<int>(), RequestEmployeeId = table.Column<int>(), RequestStatusId = table.Column<int>(), CreationUserId = table.Column<int>() },
                constraints: table => table.PrimaryKey("PK_OverTimeRequests", x => x.Id));

            // OverTimeRequestId links each approval to OverTimeRequest.Approvals by convention.
            migrationBuilder.CreateTable(
                name: "Approval",
                columns: table => new { Id = table.Column<int>(), OverTimeRequestId = table.Column<int>(), ApprovalEmployeeId = table.Column<int>() },
                constraints: table => table.PrimaryKey("PK_Approval", x => x.Id));
        }
    }
}
