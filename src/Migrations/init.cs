using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore;
using EvleNix.Library.Data.EFCore;

#nullable disable

namespace EvleNix.Library.Data.EFCore.Migrations
{
    public partial class init : Migration
    {
            /// <summary>
            /// Rolls back this migration by dropping each table below. Their rows go with them and
            /// are not kept anywhere.
            /// </summary>
            protected override void Down(MigrationBuilder migrationBuilder)
        {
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
            // BookShelf, TagDevice and Cabinent are dropped after the other tables. SQL Server
            // rejects dropping a table that a foreign key still references, so moving them earlier
            // can make the rollback fail.
            migrationBuilder.DropTable(
                name: "BookShelf");
            migrationBuilder.DropTable(
                name: "TagDevice");
            migrationBuilder.DropTable(
                name: "Cabinent");
        }
    }
}
