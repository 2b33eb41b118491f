/*
 * The default table prefix and schema; the prefix yields table names such as IcsFaceRecords.
 */
namespace Zalvotia.Ics.Face;

public static class FaceDbProperties
{
    public static string DbTablePrefix { get; set; } = "Ics";

    public static string DbSchema { get; set; } = null;
}
