/*
 * Drives a session's detail job in a WebView2 form. Loading waits for the browser core before the
 * filter and default setup run. The process button stops a running job or starts a new one.
 * GetDetail loops over Session.Targets from the front: it opens each URL in the browser, downloads
 * the same URL as JSON, builds a Lead, stores or ignores it, removes the target and waits a random
 * interval. SaveSession serialises the whole session; the timer saves only after a change, closing
 * always saves. The grid and the session share one results list.
 */
using Microsoft.Web.WebView2.Core;
using Microsoft.Web.WebView2.WinForms;
using Newtonsoft.Json;
using System;
using System.IO;
using System.Net;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;

#pragma warning disable CS1591

namespace Obsalin
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public partial class FrmTsikotCom : FrmWithCallBack
    {
        /// <summary>
        /// Shared with the options dialog, which receives the same instance.
        /// </summary>
        internal AppSession Session;
        private readonly Random random = new Random();
        /// <summary>
        /// LastUpdate value at the last write; starting with the loaded value keeps the timer from
        /// rewriting an untouched session.
        /// </summary>
        private DateTime savedUpdate;

        public FrmTsikotCom(AppSession session)
        {
            Session = session;
            InitializeComponent();
            Text = session.Name;
            BtnProses.Text = CT.Current.Start;
            BtnOtherOptions.Text = CT.Current.Options;
            // Same list as Session.Results, so leads added to the grid are also saved with the
            // session.
            Result.Datas = Session.Results;
            savedUpdate = Session.LastUpdate;
        }

        private async void FrmTsikotCom_Load(object sender, EventArgs e)
        {
            // CoreWebView2 exists only after this completes; GetDetail navigates through it.
            await Browser.EnsureCoreWebView2Async();
            InitFilterUrl();
            DefaultSetting();
        }

        private void FrmTsikotCom_FormClosing(object sender, FormClosingEventArgs e)
        {
            // isAuto is false, so the file is written even if nothing changed.
            SaveSession(false);
        }

        private void BtnProses_Click(object sender, EventArgs e)
        {
            if (Session.IsProcessing)
            {
                StopProcess();
                return;
            }
            Session.LastProcess = "StopScroll";
            DefaultSetting();
        }

        private void BtnOtherOptions_Click(object sender, EventArgs e)
        {
            using (var setting = new FrmBizooRoSetting(Session))
                setting.ShowDialog(this);
        }

        private void TimerWaiting_Tick(object sender, EventArgs e)
        {
            WaitingCompleted();
        }

        private void TimerSave_Tick(object sender, EventArgs e)
        {
            SaveSession(true);
        }

        /// <summary>
        /// Reads the seller of each target in turn into a lead, until every target is done or the user stops.
        /// </summary>
        private async void GetDetail()
        {
            Progres.Maximum = Session.Targets.Count;
            Progres.Value = 0;
            // IsProcessing is checked on every pass, so a stop takes effect after the current
            // target and its delay.
            while (Session.IsProcessing && Session.Targets.Count > 0)
            {
                // Always the first target; removing it below moves the queue on.
                var target = Session.Targets[0];
                Browser.CoreWebView2.Navigate(target.Url);
                try
                {
                    using (var client = new WebClient { Encoding = Encoding.UTF8 })
                    {
                        // A missing or malformed response throws here and is only logged, and the
                        // target is still dropped.
                        var data = JsonConvert.DeserializeObject<TsikotUser>(await client.DownloadStringTaskAsync(target.Url)).data;
                        var lead = new Lead { Name = data.name, Phone = data.phone, Url = target.Url };
                        // With the phone-only option, a null or empty phone counts as ignored and
                        // is not stored.
                        if (Session.Cfg.IsSaveOnlyHasPhone && string.IsNullOrEmpty(lead.Phone))
                        {
                            Session.JmlIgnored++;
                        }
                        else
                        {
                            Result.Datas.Add(lead);
                            Result.ShowDatas();
                            Session.JmlInsert++;
                            // Stamps LastUpdate, so the next save tick writes the file.
                            Session.SetData(Result.Datas, Session.Logs);
                        }
                    }
                }
                catch (Exception ex)
                {
                    App.Debug($"{target.Url}: {ex.Message}", nameof(GetDetail));
                }
                // Removed whether or not the read succeeded, so a failing URL is not retried
                // forever.
                Session.Targets.Remove(target);
                FixProgress();
                // Random.Next excludes its upper bound, hence +1: with min 2 and max 5 the wait is
                // 2 to 5 seconds.
                await Task.Delay(TimeSpan.FromSeconds(random.Next(Session.Cfg.IntervalDetailMin, Session.Cfg.IntervalDetailMax + 1)));
            }
            // Reached with IsProcessing still true only when the targets ran out, not after a user
            // stop.
            if (Session.IsProcessing)
            {
                Session.LastProcess = "";
                StopProcess();
            }
        }

        /// <summary>
        /// Writes the session to &lt;Code&gt;.json in the working folder; isAuto writes only when it changed.
        /// </summary>
        private void SaveSession(bool isAuto)
        {
            // Timer ticks return early while LastUpdate matches the last saved stamp.
            if (isAuto && Session.LastUpdate == savedUpdate)
                return;
            savedUpdate = Session.LastUpdate;
            // Relative path, so the file lands in the current working folder and is overwritten
            // each time.
            File.WriteAllText(Session.Code + ".json", JsonConvert.SerializeObject(Session, Formatting.Indented));
        }
    }
}
