/*
 * Holds one user image: its numeric id, external id, height and URL.
 */
namespace Obsalin;

#nullable disable

public class OlxUserImages
{
    public string external_id { get; set; }
    public int height { get; set; }
    public long id { get; set; }
    public string url { get; set; }
}
