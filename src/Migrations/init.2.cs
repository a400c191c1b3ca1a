using Microsoft.EntityFrameworkCore.Migrations;

namespace EvleNix.Library.Data.EFCore.Migrations
{
    public partial class init : Migration
    {
    }
}
