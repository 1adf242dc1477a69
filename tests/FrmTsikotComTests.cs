/*
 * Runs FrmTsikotCom on prepared sessions. The tests check how seller pages are read into leads,
 * what the Start and Stop button leaves in the targets, and how filtered URLs are blocked.
 */
using System;
using System.IO;
using System.Linq;
using Newtonsoft.Json;
using Obsalin;
using Xunit;

public class FrmTsikotComTests : WindowTest
{
    /// <summary>
    /// Juan's page has a phone and Ana's has none, so the phone-only option decides whether Ana is
    /// kept.
    /// </summary>
    private const string Juan = "{\"data\":{\"name\":\"Juan Cruz\",\"phone\":\"+63 917 123 4567\"}}";
    private const string Ana = "{\"data\":{\"name\":\"Ana Reyes\"}}";

    [Fact]
    public void ResumedSessionReadsEverySellerIntoALead()
    {
        // Besides the two sellers, the targets include a page that is not JSON and a missing file;
        // neither may stop the run.
        var session = NewSession(Juan, Ana, "not json");
        session.Targets.Add(new LeadTarget { Url = new Uri(Path.Combine(Dir, "missing.json")).AbsoluteUri });
        // A LastProcess of StopScroll makes the window resume reading on Show, without a Start
        // click.
        session.LastProcess = "StopScroll";
        session.Cfg.IsSaveOnlyHasPhone = true;
        using (var form = new FrmTsikotCom(session))
        {
            form.Show();
            Pump(() => !session.IsProcessing);

            var lead = Assert.Single(form.Result.Datas);
            Assert.Equal("Juan Cruz", lead.Name);
            Assert.Equal("+63 917 123 4567", lead.Phone);
            // Juan is inserted and Ana is ignored; the page that is not JSON and the missing file
            // count as neither.
            Assert.Equal(1, session.JmlInsert);
            Assert.Equal(1, session.JmlIgnored);
            Assert.Empty(session.Targets);
            Assert.Equal("", session.LastProcess);
            Assert.Equal("Start", form.BtnProses.Text);
            Assert.Contains("2.json", Debug.ToString());
            Assert.Contains("missing.json", Debug.ToString());
            var saved = JsonConvert.DeserializeObject<AppSession>(File.ReadAllText("test.json"));
            Assert.Equal("Juan Cruz", Assert.Single(saved.Results).Name);
            Assert.Empty(saved.Targets);
        }
    }

    [Fact]
    public void ProsesButtonStartsAndStopsLeavingTheRestForTheNextRun()
    {
        var session = NewSession(Juan, Ana);
        // A 60-second pause between details keeps the second target unread while the test clicks
        // Stop.
        session.Cfg.IntervalDetailMin = session.Cfg.IntervalDetailMax = 60;
        using (var form = new FrmTsikotCom(session))
        {
            form.Show();
            Assert.False(session.IsProcessing);

            form.BtnProses.PerformClick();
            Assert.True(session.IsProcessing);
            Assert.Equal("Stop", form.BtnProses.Text);
            Pump(() => session.Targets.Count == 1);

            form.BtnProses.PerformClick();
            Assert.False(session.IsProcessing);
            Assert.Equal("Start", form.BtnProses.Text);
            var saved = JsonConvert.DeserializeObject<AppSession>(File.ReadAllText("test.json"));
            // Stopping saves StopScroll and the unread target, so the next run resumes from there.
            Assert.Equal("StopScroll", saved.LastProcess);
            Assert.EndsWith("1.json", Assert.Single(saved.Targets).Url);
        }
    }

    [Fact]
    public void BrowserAnswersFilteredUrlsWith403()
    {
        var session = NewSession();
        // Padding, a blank line and mixed line ends must not keep either pattern from blocking.
        session.Cfg.FilterUrls = " https://ads.example/* \r\n\r\nhttps://www.tsikot.com/track\n";
        using (var form = new FrmTsikotCom(session))
        {
            form.Show();
            // The filters can be added only once the browser's core exists.
            Pump(() => form.Browser.CoreWebView2 != null);

            form.Browser.CoreWebView2.Navigate("https://ads.example/banner.js");
            Assert.EndsWith("403 Blocked", form.Browser.Text);
            form.Browser.CoreWebView2.Navigate("https://www.tsikot.com/track");
            Assert.EndsWith("403 Blocked", form.Browser.Text);
            form.Browser.CoreWebView2.Navigate("https://www.tsikot.com/seller/1");
            // A URL that matches no pattern keeps its normal response.
            Assert.DoesNotContain("403", form.Browser.Text);
        }
    }
}
