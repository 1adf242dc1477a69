/*
 * Holds a showroom location as strings: a postal code, optional address lines, locality, city,
 * state and coordinates.
 */
#pragma warning disable CS8618, CS0169
namespace Obsalin;

#nullable enable

public class OlxShowroomAddress
{
    /// <summary>
    /// Pincode is the only non-nullable member, but the disabled CS8618 warning lets it stay null
    /// until set.
    /// </summary>
    public string Pincode { get; set; }
    public string? addressLine1 { get; set; }
    public string? addressLine2 { get; set; }
    public string? locality { get; set; }
    public string? city { get; set; }
    public string? state { get; set; }
    public string? latitude { get; set; }
    public string? longitude { get; set; }
}
