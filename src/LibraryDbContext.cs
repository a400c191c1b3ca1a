/*
 * Entity Framework Core context that exposes the library's tables as sets, applies any pending
 * migrations when built with options, and sets indexes and decimal column types for the model.
 */
namespace EvleNix.Library.Data.EFCore;

using System.Linq;
using EvleNix.Library.Data.Entities;
using Microsoft.EntityFrameworkCore;
public class LibraryDbContext : DbContext
{
    /// <summary>
    /// Builds the context without options, so no migration check runs here.
    /// </summary>
    public LibraryDbContext()
    {

    }
    public LibraryDbContext(DbContextOptions<LibraryDbContext> options) :
        base(options)
    {
        // Runs on each construction with options and applies pending migrations before the context
        // is used; an exception from Migrate surfaces from the constructor.
        if (Database.GetPendingMigrations().Any())
        { Database.Migrate(); }

    }


    /// <summary>
    /// The null-forgiving initialiser only silences nullable warnings; EF Core assigns each set
    /// when the context is created.
    /// </summary>
    public DbSet<Cabinent> Cabinent { get; set; } = null!;
    public DbSet<BookEntity> BookEntity { get; set; } = null!;
    public DbSet<BookShelf> BookShelf { get; set; } = null!;
    public DbSet<CheckInLog> CheckInLog { get; set; } = null!;
    public DbSet<CheckOutLog> CheckOutLog { get; set; } = null!;
    public DbSet<DeviceLog> DeviceLog { get; set; } = null!;
    public DbSet<EnterLog> EnterLog { get; set; } = null!;
    public DbSet<Machines> Machines { get; set; } = null!;
    public DbSet<MoneyLog> MoneyLog { get; set; } = null!;
    public DbSet<Moneys> Moneys { get; set; } = null!;
    public DbSet<OperationLog> OperationLog { get; set; } = null!;
    public DbSet<PatronLog> PatronLog { get; set; } = null!;
    public DbSet<TagDevice> TagDevice { get; set; } = null!;
    public DbSet<RemoteTask> RemoteTask { get; set; } = null!;
    public DbSet<PatronFlowLog> PatronFlowLog { get; set; } = null!;
    public DbSet<WarningLog> WarningLog { get; set; } = null!;

    protected override void OnModelCreating(ModelBuilder modelBuilder)
    {
        // Composite index ordered ItemId then UID, so it serves lookups on ItemId or on both, not
        // on UID alone.
        modelBuilder.Entity<BookEntity>().HasIndex(b => new { b.ItemId, b.UID });
        modelBuilder.Entity<BookEntity>().HasIndex(b => b.BookShelfId);
        // decimal(8,2) holds six integer and two fractional digits, e.g. 123456.78.
        modelBuilder.Entity<BookShelf>()
        .Property(b => b.X)
        .HasColumnType("decimal(8,2)");
        modelBuilder.Entity<BookShelf>()
        .Property(b => b.Y)
        .HasColumnType("decimal(8,2)");
    }
}
