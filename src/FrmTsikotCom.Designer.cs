using System.Drawing;
using System.Windows.Forms;
using Microsoft.Web.WebView2.WinForms;
using Sunny.UI;

namespace Obsalin
{
    partial class FrmTsikotCom
    {
        private System.ComponentModel.IContainer components;
        private FlowLayoutPanel PanelTop;
        internal UIComboBox Category;
        internal UITextBox LimitResults;
        internal UIComboBox SaveToList;
        internal UISymbolButton BtnAddList;
        internal UISymbolButton BtnRefreshList;
        internal UISymbolButton BtnOtherOptions;
        internal UISymbolButton BtnActions;
        internal UISymbolButton BtnProses;
        internal UISymbolButton BtnContinue;
        internal UISymbolButton BtnExportToExcel;
        internal ProgressBar Progres;
        internal ProgressBar Waiting;
        internal WebView2 Browser;
        internal LeadGrid Result;
        internal Timer timerSaveSetting;
        internal Timer timerSaveToDb;
        internal Timer TimerWaiting;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            PanelTop = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 36, Padding = new Padding(4) };
            Category = new UIComboBox { Width = 140, DropDownStyle = ComboBoxStyle.DropDownList };
            LimitResults = new UITextBox { Width = 50 };
            SaveToList = new UIComboBox { Width = 140, DropDownStyle = ComboBoxStyle.DropDownList };
            BtnAddList = new UISymbolButton { Text = "Add list", AutoSize = true };
            BtnRefreshList = new UISymbolButton { Text = "Refresh", AutoSize = true };
            BtnOtherOptions = new UISymbolButton { AutoSize = true };
            BtnActions = new UISymbolButton { Text = "Actions", AutoSize = true };
            BtnProses = new UISymbolButton { AutoSize = true };
            BtnContinue = new UISymbolButton { Text = "Continue", AutoSize = true };
            BtnExportToExcel = new UISymbolButton { Text = "Export to Excel", AutoSize = true, Visible = false };
            Progres = new ProgressBar { Width = 150, Visible = false };
            Waiting = new ProgressBar { Width = 80, Style = ProgressBarStyle.Marquee };
            Browser = new WebView2 { Dock = DockStyle.Fill, BackColor = Color.White, Padding = new Padding(8) };
            Result = new LeadGrid { Dock = DockStyle.Bottom, Height = 220, ReadOnly = true, AllowUserToAddRows = false };
            timerSaveSetting = new Timer(components) { Interval = 10000 };
            timerSaveToDb = new Timer(components) { Interval = 30000 };
            TimerWaiting = new Timer(components) { Interval = 1000, Enabled = true };

            PanelTop.Controls.AddRange(new Control[] { Category, LimitResults, SaveToList, BtnAddList, BtnRefreshList,
                BtnOtherOptions, BtnActions, BtnProses, BtnContinue, BtnExportToExcel, Progres, Waiting });
            BtnOtherOptions.Click += BtnOtherOptions_Click;
            BtnProses.Click += BtnProses_Click;
            timerSaveSetting.Tick += TimerSave_Tick;
            timerSaveToDb.Tick += TimerSave_Tick;
            TimerWaiting.Tick += TimerWaiting_Tick;

            ClientSize = new Size(1000, 640);
            Controls.Add(Browser);
            Controls.Add(Result);
            Controls.Add(PanelTop);
            Load += FrmTsikotCom_Load;
            FormClosing += FrmTsikotCom_FormClosing;
        }
    }
}
