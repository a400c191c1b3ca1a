/*
 * Defines an Entity Framework Core schema migration that Up applies and Down reverses. Up creates
 * fourteen tables that hold only an identity key, then a BookShelf table and a BookEntity table,
 * and indexes BookEntity. Down drops all sixteen of those tables, starting with BookEntity.
 */
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using EvleNix.Library.Data.EFCore;

#nullable disable

namespace EvleNix.Library.Data.EFCore.Migrations
{
    [DbContext(typeof(LibraryDbContext))]
    [Migration("20261218000000_init")]
    public partial class init : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Each name in this array gets the same shape: one int Id column that SQL Server fills
            // as an identity with seed 1 and step 1, so the first row gets 1 and the next gets 2.
            foreach (var name in new[] { "Cabinent", "CheckInLog", "CheckOutLog", "DeviceLog", "EnterLog", "Machines", "MoneyLog",
                "Moneys", "OperationLog", "PatronFlowLog", "PatronLog", "RemoteTask", "TagDevice", "WarningLog" })
            {
                migrationBuilder.CreateTable(
                    name: name,
                    columns: table => new
                    {
                        Id = table.Column<int>(nullable: false)
                            .Annotation("SqlServer:Identity", "1, 1")
                    },
                    constraints: table =>
                    {
                        // The key name is built from the table name, so Moneys gets PK_Moneys.
                        table.PrimaryKey("PK_" + name, x => x.Id);
                    });
            }

            // decimal(8,2) keeps two digits after the point and six before it, so the largest X or
            // Y it can hold is 999999.99.
            migrationBuilder.CreateTable(
                name: "BookShelf",
                columns: table => new
                {
                    Id = table.Column<int>(nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    X = table.Column<decimal>(type: "decimal(8,2)", nullable: false),
                    Y = table.Column<decimal>(type: "decimal(8,2)", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_BookShelf", x => x.Id);
                });

            // On SQL Server, maxLength 450 makes ItemId and UID nvarchar(450), which is 900 bytes
            // at two bytes per character, so each column can serve as an index key.
            migrationBuilder.CreateTable(
                name: "BookEntity",
                columns: table => new
                {
                    Id = table.Column<int>(nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    ItemId = table.Column<string>(maxLength: 450, nullable: true),
                    UID = table.Column<string>(maxLength: 450, nullable: true),
                    BookShelfId = table.Column<int>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_BookEntity", x => x.Id);
                });

            // BookShelfId gets an index but no foreign key here, so the database itself does not
            // check that the shelf exists.
            migrationBuilder.CreateIndex(
                name: "IX_BookEntity_BookShelfId",
                table: "BookEntity",
                column: "BookShelfId");

            // This composite index sorts by ItemId first, so it also serves lookups on ItemId
            // alone.
            migrationBuilder.CreateIndex(
                name: "IX_BookEntity_ItemId_UID",
                table: "BookEntity",
                columns: new[] { "ItemId", "UID" });
        }

            protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping a table also drops its indexes, so the two BookEntity indexes need no
            // separate drop calls.
            migrationBuilder.DropTable(
                name: "BookEntity");
            migrationBuilder.DropTable(
                name: "CheckInLog");
            migrationBuilder.DropTable(
                name: "CheckOutLog");
            migrationBuilder.DropTable(
                name: "DeviceLog");
            migrationBuilder.DropTable(
                name: "EnterLog");
            migrationBuilder.DropTable(
                name: "Machines");
            migrationBuilder.DropTable(
                name: "MoneyLog");
            migrationBuilder.DropTable(
                name: "Moneys");
            migrationBuilder.DropTable(
                name: "OperationLog");
            migrationBuilder.DropTable(
                name: "PatronFlowLog");
            migrationBuilder.DropTable(
                name: "PatronLog");
            migrationBuilder.DropTable(
                name: "RemoteTask");
            migrationBuilder.DropTable(
                name: "WarningLog");
            migrationBuilder.DropTable(
                name: "BookShelf");
            migrationBuilder.DropTable(
                name: "TagDevice");
            migrationBuilder.DropTable(
                name: "Cabinent");
        }
    }
}
