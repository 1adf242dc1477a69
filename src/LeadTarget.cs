/*
 * One URL waiting to be read, held in a session's Targets.
 */
namespace Obsalin
{
    public class LeadTarget
    {
        public string Url { get; set; }
    }
}
