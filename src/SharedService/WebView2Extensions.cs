/*
 * Blocks chosen URLs in a WebView2 browser: each pattern becomes a request filter, and every
 * filtered request gets an empty 403.
 */
using System.Linq;
using Microsoft.Web.WebView2.Core;
using Microsoft.Web.WebView2.WinForms;

namespace Obsalin.SharedService
{
    public static class WebView2Extensions
    {
        /// <summary>Answers every request that matches one of the urls with 403 "Blocked".</summary>
        public static void InitFilterUrl(this WebView2 browser, string[] urls, CoreWebView2WebResourceContext context)
        {
            // CoreWebView2 must already exist, so this must run after EnsureCoreWebView2Async.
            // Entries from a multi-line text are trimmed, and blank ones are skipped.
            foreach (var url in urls.Select(u => u.Trim()).Where(u => u != ""))
                browser.CoreWebView2.AddWebResourceRequestedFilter(url, context);
            browser.CoreWebView2.WebResourceRequested += (sender, e) =>
                e.Response = browser.CoreWebView2.Environment.CreateWebResourceResponse(null, 403, "Blocked", "");
        }
    }
}
