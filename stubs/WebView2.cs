// Stand-in for Microsoft.Web.WebView2: its control needs the Edge WebView2 runtime, which does not run
// under Mono. Navigate raises WebResourceRequested for a URL that matches a filter and shows the URL
// with the status of the response a handler set; it renders and downloads nothing.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;
using Microsoft.Web.WebView2.Core;

namespace Microsoft.Web.WebView2.WinForms
{
    public class WebView2 : Label
    {
        public CoreWebView2 CoreWebView2 { get; private set; }

        public Task EnsureCoreWebView2Async()
        {
            if (CoreWebView2 == null)
                CoreWebView2 = new CoreWebView2(text => Text = text);
            return Task.CompletedTask;
        }
    }
}

namespace Microsoft.Web.WebView2.Core
{
    /// <summary>The stand-in matches every request to every context.</summary>
    public enum CoreWebView2WebResourceContext { All }

    public class CoreWebView2
    {
        private readonly List<Regex> filters = new List<Regex>();
        private readonly Action<string> show;

        internal CoreWebView2(Action<string> show) => this.show = show;

        public CoreWebView2Environment Environment { get; } = new CoreWebView2Environment();

        public event EventHandler<CoreWebView2WebResourceRequestedEventArgs> WebResourceRequested;

        public void AddWebResourceRequestedFilter(string uri, CoreWebView2WebResourceContext context) =>
            filters.Add(new Regex("^" + Regex.Escape(uri).Replace(@"\*", ".*") + "$", RegexOptions.IgnoreCase));

        public void Navigate(string uri)
        {
            var args = new CoreWebView2WebResourceRequestedEventArgs();
            if (filters.Any(f => f.IsMatch(uri)))
                WebResourceRequested?.Invoke(this, args);
            show(args.Response == null ? uri : $"{uri}\n{args.Response.StatusCode} {args.Response.ReasonPhrase}");
        }
    }

    public class CoreWebView2Environment
    {
        public CoreWebView2WebResourceResponse CreateWebResourceResponse(Stream content, int statusCode, string reasonPhrase, string headers) =>
            new CoreWebView2WebResourceResponse { StatusCode = statusCode, ReasonPhrase = reasonPhrase };
    }

    public class CoreWebView2WebResourceRequestedEventArgs : EventArgs
    {
        public CoreWebView2WebResourceResponse Response { get; set; }
    }

    public class CoreWebView2WebResourceResponse
    {
        public int StatusCode { get; set; }
        public string ReasonPhrase { get; set; }
    }
}
