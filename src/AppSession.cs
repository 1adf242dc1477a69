/*
 * Holds the state of one scraping session: its code and name, search settings, the queue of
 * targets still to read, the leads and logs collected, insert/update/ignored counters and the time
 * of the last change. The constructor fills every field with a starting value, so no list is null.
 * SetData swaps in new result and log lists and stamps LastUpdate; the form's save timer compares
 * that stamp with its own copy to decide whether the session must be written again.
 */
using System;
using System.Collections.Generic;

#pragma warning disable CS1591

namespace Obsalin
{
    public class AppSession
    {
        /// <summary>
        /// Used as the file name of the saved session, as Code plus ".json".
        /// </summary>
        public string Code { get; set; }
        public string Name { get; set; }
        public string LastProcess { get; set; }
        public string SearchKeyword { get; set; }
        public string Category { get; set; }
        public int TargetLimit { get; set; }
        public bool IsDebug { get; set; }
        public bool IsLoadImage { get; set; }
        public int Page { get; set; }
        public int ScrollKe { get; set; }
        public bool IsProcessing { get; set; }
        public bool IsStopScroll { get; set; }
        public AppSettings Cfg { get; set; }
        /// <summary>
        /// Pending targets; the detail loop reads and removes them from the front.
        /// </summary>
        public List<LeadTarget> Targets { get; set; }
        public List<Lead> Results { get; set; }
        public List<Log> Logs { get; set; }
        public List<string> ListIds { get; set; }
        public List<string> ListIdsStr { get; set; }
        /// <summary>
        /// Counters are only incremented by the detail loop, never reset here.
        /// </summary>
        public int JmlInsert { get; set; }
        public int JmlUpdate { get; set; }
        public int JmlIgnored { get; set; }
        /// <summary>
        /// UTC time of the last change, set at construction and by SetData.
        /// </summary>
        public DateTime LastUpdate { get; set; }

        public AppSession(string code, string name, AppSettings cfg)
        {
            this.Code = code;
            this.Name = name;
            LastProcess = "";
            this.SearchKeyword = "";
            this.Category = "";
            this.TargetLimit = 6;
            this.IsDebug = false;
            this.IsLoadImage = false;
            this.Page = 1;
            this.ScrollKe = 0;
            this.IsProcessing = false;
            this.IsStopScroll = false;
            this.Cfg = cfg;
            this.Targets = new List<LeadTarget>();
            this.Results = new List<Lead>();
            this.Logs = new List<Log>();
            this.ListIds = new List<string>();
            this.ListIdsStr = new List<string>();
            this.JmlInsert = 0;
            this.JmlUpdate = 0;
            this.JmlIgnored = 0;
            this.LastUpdate = DateTime.UtcNow;
        }

        public void SetData(List<Lead> results, List<Log> logs)
        {
            // The lists are kept as given, not copied, so later changes made through the caller's
            // reference also show up here.
            this.Results = results;
            this.Logs = logs;
            this.LastUpdate = DateTime.UtcNow;
        }
    }
}
