/*
 * Wrapper for a JSON user response, holding only its data object.
 */
using Newtonsoft.Json;

#pragma warning disable CS1591

namespace Obsalin
{
    public class OlxUser
    {
        public OlxUserData data { get; set; }
    }
}
