namespace Obsalin
{
    partial class FrmAutoscout24Nl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.PanelTop = new System.Windows.Forms.FlowLayoutPanel();
            this.LblCategory = new Sunny.UI.UILabel();
            this.Category = new Sunny.UI.UITextBox();
            this.LblLimitResults = new Sunny.UI.UILabel();
            this.LimitResults = new Sunny.UI.UITextBox();
            this.LblSaveToList = new Sunny.UI.UILabel();
            this.SaveToList = new Sunny.UI.UIComboBox();
            this.BtnAddList = new Sunny.UI.UISymbolButton();
            this.BtnRefreshList = new Sunny.UI.UISymbolButton();
            this.BtnOtherOptions = new Sunny.UI.UISymbolButton();
            this.BtnActions = new Sunny.UI.UISymbolButton();
            this.BtnProses = new Sunny.UI.UISymbolButton();
            this.BtnContinue = new Sunny.UI.UISymbolButton();
            this.BtnExportToExcel = new Sunny.UI.UISymbolButton();
            this.Progres = new Sunny.UI.UIProcessBar();
            this.Waiting = new Sunny.UI.UILabel();
            this.Browser = new Obsalin.BrowserControl();
            this.Result = new Obsalin.ResultControl();
            this.LogView = new Sunny.UI.UITextBox();
            this.TimerWaiting = new System.Windows.Forms.Timer(this.components);
            this.timerSaveSetting = new System.Windows.Forms.Timer(this.components);
            this.timerSaveToDb = new System.Windows.Forms.Timer(this.components);
            this.PanelTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // PanelTop
            // 
            this.PanelTop.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.LblCategory, this.Category, this.LblLimitResults, this.LimitResults, this.LblSaveToList, this.SaveToList,
            this.BtnAddList, this.BtnRefreshList, this.BtnOtherOptions, this.BtnActions, this.BtnProses, this.BtnContinue,
            this.BtnExportToExcel, this.Progres, this.Waiting});
            this.PanelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.PanelTop.Name = "PanelTop";
            this.PanelTop.Size = new System.Drawing.Size(1184, 70);
            // 
            // LblCategory
            // 
            this.LblCategory.Name = "LblCategory";
            this.LblCategory.Size = new System.Drawing.Size(70, 23);
            this.LblCategory.Text = "Category";
            // 
            // Category
            // 
            this.Category.Name = "Category";
            this.Category.Size = new System.Drawing.Size(140, 23);
            // 
            // LblLimitResults
            // 
            this.LblLimitResults.Name = "LblLimitResults";
            this.LblLimitResults.Size = new System.Drawing.Size(45, 23);
            this.LblLimitResults.Text = "Limit";
            // 
            // LimitResults
            // 
            this.LimitResults.Name = "LimitResults";
            this.LimitResults.Size = new System.Drawing.Size(50, 23);
            // 
            // LblSaveToList
            // 
            this.LblSaveToList.Name = "LblSaveToList";
            this.LblSaveToList.Size = new System.Drawing.Size(80, 23);
            this.LblSaveToList.Text = "Save to list";
            // 
            // SaveToList
            // 
            this.SaveToList.Name = "SaveToList";
            this.SaveToList.Size = new System.Drawing.Size(140, 23);
            // 
            // BtnAddList
            // 
            this.BtnAddList.Name = "BtnAddList";
            this.BtnAddList.Size = new System.Drawing.Size(30, 25);
            this.BtnAddList.Text = "+";
            // 
            // BtnRefreshList
            // 
            this.BtnRefreshList.Name = "BtnRefreshList";
            this.BtnRefreshList.Size = new System.Drawing.Size(70, 25);
            this.BtnRefreshList.Text = "Refresh";
            // 
            // BtnOtherOptions
            // 
            this.BtnOtherOptions.Name = "BtnOtherOptions";
            this.BtnOtherOptions.Size = new System.Drawing.Size(80, 25);
            this.BtnOtherOptions.Text = "Options";
            this.BtnOtherOptions.Click += new System.EventHandler(this.BtnOtherOptions_Click);
            // 
            // BtnActions
            // 
            this.BtnActions.Name = "BtnActions";
            this.BtnActions.Size = new System.Drawing.Size(70, 25);
            this.BtnActions.Text = "Actions";
            // 
            // BtnProses
            // 
            this.BtnProses.Name = "BtnProses";
            this.BtnProses.Size = new System.Drawing.Size(80, 25);
            this.BtnProses.Text = "Start";
            this.BtnProses.Click += new System.EventHandler(this.BtnProses_Click);
            // 
            // BtnContinue
            // 
            this.BtnContinue.Name = "BtnContinue";
            this.BtnContinue.Size = new System.Drawing.Size(80, 25);
            this.BtnContinue.Text = "Continue";
            this.BtnContinue.Click += new System.EventHandler(this.BtnContinue_Click);
            // 
            // BtnExportToExcel
            // 
            this.BtnExportToExcel.Name = "BtnExportToExcel";
            this.BtnExportToExcel.Size = new System.Drawing.Size(80, 25);
            this.BtnExportToExcel.Text = "Export";
            this.BtnExportToExcel.Visible = false;
            // 
            // Progres
            // 
            this.Progres.Name = "Progres";
            this.Progres.Size = new System.Drawing.Size(200, 23);
            this.Progres.Visible = false;
            // 
            // Waiting
            // 
            this.Waiting.Name = "Waiting";
            this.Waiting.Size = new System.Drawing.Size(100, 23);
            this.Waiting.Visible = false;
            // 
            // Browser
            // 
            this.Browser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Browser.Name = "Browser";
            // 
            // Result
            // 
            this.Result.Dock = System.Windows.Forms.DockStyle.Right;
            this.Result.Name = "Result";
            this.Result.Size = new System.Drawing.Size(420, 500);
            // 
            // LogView
            // 
            this.LogView.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.LogView.Multiline = true;
            this.LogView.Name = "LogView";
            this.LogView.ReadOnly = true;
            this.LogView.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.LogView.Size = new System.Drawing.Size(1184, 160);
            // 
            // TimerWaiting
            // 
            this.TimerWaiting.Interval = 1000;
            this.TimerWaiting.Tick += new System.EventHandler(this.TimerWaiting_Tick);
            // 
            // timerSaveSetting
            // 
            this.timerSaveSetting.Interval = 60000;
            this.timerSaveSetting.Tick += new System.EventHandler(this.timerSaveSetting_Tick);
            // 
            // FrmAutoscout24Nl
            // 
            this.ClientSize = new System.Drawing.Size(1184, 721);
            this.Controls.Add(this.Browser);
            this.Controls.Add(this.Result);
            this.Controls.Add(this.LogView);
            this.Controls.Add(this.PanelTop);
            this.Name = "FrmAutoscout24Nl";
            this.Text = "Autoscout24Nl";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmAutoscout24Nl_FormClosing);
            this.PanelTop.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.FlowLayoutPanel PanelTop;
        private Sunny.UI.UILabel LblCategory;
        private Sunny.UI.UITextBox Category;
        private Sunny.UI.UILabel LblLimitResults;
        private Sunny.UI.UITextBox LimitResults;
        private Sunny.UI.UILabel LblSaveToList;
        private Sunny.UI.UIComboBox SaveToList;
        private Sunny.UI.UISymbolButton BtnAddList;
        private Sunny.UI.UISymbolButton BtnRefreshList;
        private Sunny.UI.UISymbolButton BtnOtherOptions;
        private Sunny.UI.UISymbolButton BtnActions;
        private Sunny.UI.UISymbolButton BtnProses;
        private Sunny.UI.UISymbolButton BtnContinue;
        private Sunny.UI.UISymbolButton BtnExportToExcel;
        private Sunny.UI.UIProcessBar Progres;
        private Sunny.UI.UILabel Waiting;
        private Obsalin.BrowserControl Browser;
        private Obsalin.ResultControl Result;
        private Sunny.UI.UITextBox LogView;
        private System.Windows.Forms.Timer TimerWaiting;
        private System.Windows.Forms.Timer timerSaveSetting;
        private System.Windows.Forms.Timer timerSaveToDb;
    }
}
