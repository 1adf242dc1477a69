/*
 * Part of a form that switches its controls between an idle state and a running state tied to
 * Session flags. DefaultSetting puts the form back into the running state when the session's last
 * process was StopScroll, then calls GetDetail. StopProcess reverses those same changes, turns the
 * save timers off and saves the session. Other helpers hide the waiting indicator, pass configured
 * URL filters to the browser and move the progress bar forward.
 */
using Microsoft.Web.WebView2.Core;
using Obsalin.SharedService;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Sunny.UI;
using System;
using System.Linq;
using System.Timers;
using System.Web;
using System.Windows.Forms;

namespace Obsalin
{
    public partial class FrmTsikotCom : FrmWithCallBack
    {
        private void DefaultSetting()
        {

            BtnContinue.Visible = false;
            // Only a session whose last process was recorded as StopScroll resumes here; any other
            // value leaves the form as it is.
            if (Session.LastProcess == "StopScroll")
            {
                Category.Enabled = false;
                LimitResults.Enabled = false;
                SaveToList.Enabled = false;
                BtnOtherOptions.Enabled = false;
                BtnActions.Enabled = false;
                Progres.Visible = true;
                BtnExportToExcel.Visible = false;
                Session.IsProcessing = true;
                Session.IsStopScroll = true;
                BtnProses.Text = BaseConfig<CT>.Current.Stop;
                BtnProses.Enabled = true;
                // Both save timers are turned on here and off in StopProcess, so the two methods
                // must change together.
                timerSaveSetting.Enabled = true;
                timerSaveToDb.Enabled = true;
                GetDetail();
            }
        }

        private void WaitingCompleted()
        {
            TimerWaiting.Stop();
            Waiting.Visible = false;
        }

        private void InitFilterUrl()
        {
            if (!string.IsNullOrEmpty(Session.Cfg.FilterUrls))
            {
                // The split keeps empty entries, so a trailing newline adds an empty entry and
                // CRLF text leaves a carriage return on each entry.
                var urls = Session.Cfg.FilterUrls.Split(new[] { '\n' }, StringSplitOptions.None);
                Browser.InitFilterUrl(urls, CoreWebView2WebResourceContext.All);
            }
        }

        /// <summary>
        /// Stop proses dan ubah state menjadi normal
        /// </summary>
        private void StopProcess()
        {
            Session.IsStopScroll = true;
            Session.IsProcessing = false;
            Category.Enabled = true;
            LimitResults.Enabled = true;
            SaveToList.Enabled = true;
            BtnAddList.Enabled = true;
            BtnRefreshList.Enabled = true;
            BtnOtherOptions.Enabled = true;
            BtnActions.Enabled = true;
            BtnProses.Text = BaseConfig<CT>.Current.Start;
            BtnProses.Enabled = true;
            Progres.Visible = false;
            // Export is offered only when at least one result was collected.
            BtnExportToExcel.Visible = Result.Datas.Count > 0;
            timerSaveSetting.Enabled = false;
            timerSaveToDb.Enabled = false;
            Session.LastUpdate = DateTime.UtcNow;
            SaveSession(false);
        }

        private void FixProgress()
        {
            // Each call moves the progress bar forward by one step.
            Progres.Value += 1;
        }
    }
}
