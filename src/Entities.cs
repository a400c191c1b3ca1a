/*
 * Defines the entity classes the tests persist. Each class has an integer Id, and the tests look
 * rows up by it. BookEntity links to a shelf through the plain BookShelfId number, with no
 * navigation property. BookShelf adds decimal X and Y coordinates.
 */
namespace EvleNix.Library.Data.Entities;

public class Cabinent { public int Id { get; set; } }
public class BookEntity
{
    public int Id { get; set; }
    public string? ItemId { get; set; }
    public string? UID { get; set; }
    /// <summary>
    /// Holds the Id of a BookShelf. The tests find a book's shelf and its fellow books by comparing
    /// this value.
    /// </summary>
    public int BookShelfId { get; set; }
}
public class BookShelf
{
    public int Id { get; set; }
    /// <summary>
    /// Values such as 12.5 and 3.25 must read back unchanged. The shelf test checks this round
    /// trip.
    /// </summary>
    public decimal X { get; set; }
    public decimal Y { get; set; }
}
public class CheckInLog { public int Id { get; set; } }
public class CheckOutLog { public int Id { get; set; } }
public class DeviceLog { public int Id { get; set; } }
public class EnterLog { public int Id { get; set; } }
public class Machines { public int Id { get; set; } }
public class MoneyLog { public int Id { get; set; } }
public class Moneys { public int Id { get; set; } }
public class OperationLog { public int Id { get; set; } }
public class PatronLog { public int Id { get; set; } }
public class TagDevice { public int Id { get; set; } }
public class RemoteTask { public int Id { get; set; } }
public class PatronFlowLog { public int Id { get; set; } }
public class WarningLog { public int Id { get; set; } }
