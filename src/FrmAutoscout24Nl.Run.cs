/*
 * Ties one account's session to this form and a WebView2 browser. The constructor loads the
 * session from a JSON file keyed by account, or creates a fresh one. It replays the saved leads
 * and logs into the form, then starts the browser setup without waiting for it. Buttons start or
 * stop a run depending on IsProcessing. The session is written back to the file by a timer, by
 * ResetCount and after the settings dialog is accepted.
 */
using System;
using System.IO;
using Newtonsoft.Json;
using Obsalin.Entities;
using Sunny.UI;
using WebView2.DevTools.Dom;

namespace Obsalin
{
    public partial class FrmAutoscout24Nl : FrmWithCallBack
    {
        private readonly Account Account;
        private readonly dynamic FrmMenu;
        private WebView2DevToolsContext Driver;
        private int waitingSeconds;

        public AppSession Session { get; }

        private string ToolName => Text;

        /// <summary>
        /// Account code AB and id 7 give session_AB_7.json in the application folder.
        /// </summary>
        private string SessionFile => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, $"session_{Account.Code}_{Account.Id}.json");

        public FrmAutoscout24Nl(Account account, dynamic frmMenu)
        {
            InitializeComponent();
            Account = account;
            FrmMenu = frmMenu;
            Session = File.Exists(SessionFile)
                ? JsonConvert.DeserializeObject<AppSession>(File.ReadAllText(SessionFile))
                : new AppSession(account.Code, ToolName, new AppSettings());
            // Saved leads are first added to the result grid. The next line then points
            // Session.Results at the grid's own list, so leads added to the grid later are saved
            // with the session.
            Session.Results.ForEach(Result.AddData);
            Session.SetData(Result.Datas, Session.Logs);
            Session.Logs.ForEach(ShowLog);
            Category.Text = Session.Category;
            // InitBrowser is async void, so the constructor returns before Driver is set; Driver
            // stays null until the DevTools context is ready.
            InitBrowser();
        }

        private async void InitBrowser()
        {
            Driver = await Browser.WebView.CoreWebView2.CreateDevToolsContextAsync();
            // Runs only after the DevTools context exists.
            SetFilter();
        }

        public void Start()
        {
            // Copied into the session before processing, so the periodic save keeps the chosen
            // category.
            Session.Category = Category.Text;
            Session.LastProcess = "Mobile.de";
            StartProcessing();
        }

        public void ResetCount()
        {
            Session.JmlInsert = 0;
            Session.JmlUpdate = 0;
            Session.JmlIgnored = 0;
            // Saved at once so the zeroed counters survive a restart.
            SaveSession(false);
        }

        private void StopScrape()
        {
            PauseWaiting();
            SaveResult();
        }

        private void AddLog(string message, string type, bool show)
        {
            // Every log entry goes into the session, even when it is not shown, so it is replayed
            // into the log view on the next load.
            var log = new Log { Date = DateTime.Now, Type = type, Message = message };
            Session.Logs.Add(log);
            if (show) ShowLog(log);
        }

        private void ShowLog(Log log)
        {
            LogView.AppendText($"{log.Date:HH:mm:ss} {log.Type} {log.Message}{Environment.NewLine}");
        }

        private void SaveSession(bool notify)
        {
            File.WriteAllText(SessionFile, JsonConvert.SerializeObject(Session, Formatting.Indented));
        }

        private void ShowWaiting(int seconds)
        {
            // Starting with 3, each tick lowers the count and redraws it: 2, then 1. At 0,
            // PauseWaiting is called.
            waitingSeconds = seconds;
            Waiting.Text = $"{seconds} {BaseConfig<CT>.Current.Seconds}";
            Waiting.Visible = true;
            TimerWaiting.Start();
        }

        private void TimerWaiting_Tick(object sender, EventArgs e)
        {
            if (--waitingSeconds <= 0) PauseWaiting();
            else ShowWaiting(waitingSeconds);
        }

        private void timerSaveSetting_Tick(object sender, EventArgs e)
        {
            SaveSession(false);
        }

        private void BtnProses_Click(object sender, EventArgs e)
        {
            if (Session.IsProcessing) StopScrape();
            else Start();
        }

        private void BtnContinue_Click(object sender, EventArgs e)
        {
            StartProcessing();
        }

        private void BtnOtherOptions_Click(object sender, EventArgs e)
        {
            using (var frm = new FrmAutoscout24NlSetting(Session))
            {
                // A cancelled dialog leaves the filter and the saved file untouched.
                if (frm.ShowDialog() != System.Windows.Forms.DialogResult.OK) return;
            }
            SetFilter();
            SaveSession(false);
        }

        private void FrmAutoscout24Nl_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // Closing the form stops the countdown and saves results.
            StopScrape();
        }

        /// <summary>
        /// Holds the total used to size the progress bar; ShowTotal also resets the bar to 0.
        /// </summary>
        private sealed class ProgressState
        {
            public FrmAutoscout24Nl Owner;
            public int Total;

            public void ShowTotal()
            {
                Owner.Progres.Maximum = Total;
                Owner.Progres.Value = 0;
            }
        }

        /// <summary>
        /// Predicates that test targets by Url and leads by ExtId against the lead in Dt.
        /// </summary>
        private sealed class LeadState
        {
            public Lead Dt;

            public bool MatchesMissingDetail(LeadTarget target) => target.Url == Dt.Url;
            public bool MatchesMissingLink(LeadTarget target) => target.Url == Dt.Url;
            public bool MatchesDuplicate(LeadTarget target) => target.Url == Dt.Url;
            public bool MatchesDone(LeadTarget target) => target.Url == Dt.Url;
            public bool IsSameLead(Lead lead) => lead.ExtId == Dt.ExtId;
        }
    }
}
