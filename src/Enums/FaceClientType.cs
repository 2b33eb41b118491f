namespace Zalvotia.Ics.Face.Enums;

/// <summary>
/// The kind of a device; the module compares it and stores it, and names no kind itself.
/// </summary>
public enum FaceClientType
{
}
