namespace Migrations.Workflow.Migrations
{
	using DAL.Workflow.ApplicationContext;
	using Microsoft.EntityFrameworkCore;
	using Microsoft.EntityFrameworkCore.Infrastructure;
	using Microsoft.EntityFrameworkCore.Migrations;

    /// <inheritdoc />
    public partial class FingerAreaProjectTables : Migration
    {
    }
}
