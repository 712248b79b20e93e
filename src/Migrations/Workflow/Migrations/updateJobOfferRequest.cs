using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Infrastructure;
using DAL.Workflow.ApplicationContext;

namespace Migrations.Workflow.Migrations
{
    public partial class updateJobOfferRequest : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Nullable, so existing approvals get null, which the inbox treats as undecided.
            migrationBuilder.AddColumn<bool>(
                name: "IsApproved",
                table: "Approval",
                nullable: true);
        }
    }
}
