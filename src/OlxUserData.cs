/*
 * Holds a user profile record: flags, contact details, images and an optional showroom address, as
 * auto-properties with no logic.
 */
#pragma warning disable CS8618, CS0169


namespace Obsalin;

#nullable enable

public class OlxUserData
{
    public string? about { get; set; }
    public bool anonymous { get; set; }
    public bool has_phone { get; set; }
    public int id { get; set; }
    public OlxUserImages[]? images { get; set; }
    public bool is_banned { get; set; }
    public bool is_business { get; set; }
    public bool is_phone_visible { get; set; }
    public string? lang { get; set; }
    /// <summary>
    /// Typed as object, so its shape is not fixed here and readers must inspect it at runtime.
    /// </summary>
    public object? locations { get; set; }
    public string? name { get; set; }
    public bool name_provided { get; set; }
    public string? phone { get; set; }
    /// <summary>
    /// The explicit null matches the default, so the address stays absent until assigned.
    /// </summary>
    public OlxShowroomAddress? showroom_address { get; set; } = null;
    public string? verification_status { get; set; }
}
