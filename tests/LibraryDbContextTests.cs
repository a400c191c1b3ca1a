/*
 * xUnit tests for LibraryDbContext, run on an in-memory SQLite connection. Every context made by
 * Open shares that one connection, so rows saved by one context are visible to the next. The whole
 * database disappears when Dispose closes the connection. The tests check that one "_init"
 * migration creates the model's tables and that every entity set round-trips a row. They also
 * check that migrating to "0" removes those tables again.
 */
using System;
using System.Linq;
using EvleNix.Library.Data.EFCore;
using EvleNix.Library.Data.Entities;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using Xunit;

public sealed class LibraryDbContextTests : IDisposable
{
    /// <summary>
    /// The in-memory database lives only while this connection stays open. xUnit builds a new
    /// instance for each test, so every test starts empty.
    /// </summary>
    readonly SqliteConnection connection = new("DataSource=:memory:");

    public LibraryDbContextTests() => connection.Open();

    public void Dispose() => connection.Dispose();

    LibraryDbContext Open() => new(new DbContextOptionsBuilder<LibraryDbContext>().UseSqlite(connection).Options);

    /// <summary>
    /// The "AS Value" alias lets SqlQueryRaw&lt;string&gt; map the scalar column. The method counts
    /// only model tables that actually exist in sqlite_master.
    /// </summary>
    static int ModelTablesIn(LibraryDbContext db) => db.Model.GetEntityTypes().Select(e => e.GetTableName())
        .Intersect(db.Database.SqlQueryRaw<string>("SELECT name AS Value FROM sqlite_master WHERE type = 'table'")).Count();

    [Fact]
    public void OpeningAnEmptyDatabaseCreatesTablesOnceAndKeepsRows()
    {
        using (var db = Open())
        {
            Assert.EndsWith("_init", Assert.Single(db.Database.GetAppliedMigrations()));
            // The expected count matches the 16 entity classes in Entities.cs.
            Assert.Equal(16, ModelTablesIn(db));
            db.Cabinent.Add(new Cabinent());
            db.SaveChanges();
        }
        // A second context reads the saved row, showing that reopening neither re-creates the
        // tables nor loses data.
        Assert.Single(Open().Cabinent);
    }

    [Fact]
    public void BooksAreFoundByItemAndUidAndByShelf()
    {
        using (var db = Open())
        {
            var shelf = new BookShelf { X = 12.5m, Y = 3.25m };
            db.BookShelf.Add(shelf);
            // Saving first gives shelf.Id its stored value before the books reference it.
            db.SaveChanges();
            db.BookEntity.AddRange(new BookEntity { ItemId = "1", UID = "E1", BookShelfId = shelf.Id },
                new BookEntity { ItemId = "2", UID = "E2", BookShelfId = shelf.Id });
            db.SaveChanges();
        }
        using var again = Open();
        var book = again.BookEntity.Single(b => b.ItemId == "2" && b.UID == "E2");
        Assert.Equal(2, again.BookEntity.Count(b => b.BookShelfId == book.BookShelfId));
        var found = again.BookShelf.Single(s => s.Id == book.BookShelfId);
        Assert.Equal((12.5m, 3.25m), (found.X, found.Y));
    }

    [Fact]
    public void EverySetSavesARowAndReadsItBack()
    {
        using var db = Open();
        foreach (var type in db.Model.GetEntityTypes().Select(e => e.ClrType))
        {
            var row = Activator.CreateInstance(type)!;
            db.Add(row);
            db.SaveChanges();
            // A fresh context makes Find query the database rather than return the tracked
            // instance.
            Assert.NotNull(Open().Find(type, db.Entry(row).Property("Id").CurrentValue));
        }
    }

    [Fact]
    public void MigratingToZeroDropsEveryTable()
    {
        using var db = Open();
        // Target "0" reverts every applied migration.
        db.Database.Migrate("0");
        Assert.Equal(0, ModelTablesIn(db));
    }
}
