/*
 * Drives the plug-in end to end. Each test builds an AppPlugin as the host does, shows its form,
 * and seeds the session with targets. Those targets are pages that PageServer serves on a loopback
 * port. The test then clicks buttons and pumps the WinForms message loop until the expected state
 * appears. Tests run one at a time because Dispose closes every open form in the process and would
 * otherwise close another test's forms. Get reads private control fields by reflection, and
 * PumpUntil and PumpFor let timers and UI-thread continuations run while the test waits.
 */
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Obsalin;
using Obsalin.Entities;
using Sunny.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>Each test loads the plug-in as the host does, on pages served on 127.0.0.1.</summary>
    public class PluginTests : IDisposable
    {
        /// <summary>
        /// The shared text instance whose Start, Stop and Filters strings the forms are expected to
        /// show.
        /// </summary>
        private static readonly CT Texts = BaseConfig<CT>.Current;
        private readonly PageServer server = new PageServer();
        /// <summary>
        /// xUnit creates a new class instance for each test, so each test gets a fresh account code
        /// and its saved session cannot meet another test's. The Id 1 is what the plug-in name is
        /// expected to end with.
        /// </summary>
        private readonly Account account = new Account { Code = Guid.NewGuid().ToString("N"), Id = 1 };

        public void Dispose()
        {
            server.Dispose();
            // The list is copied first because disposing a form removes it from OpenForms, which
            // would change the collection during the loop.
            foreach (var form in Application.OpenForms.Cast<Form>().ToList()) form.Dispose();
        }

        [Fact]
        public void HostLoadsThePlugin()
        {
            // The plug-in is held as IPlugin2 so the calls go through the same interface the host
            // uses.
            IPlugin2 plugin = new AppPlugin(account, new HostMenu());

            Assert.StartsWith(account.Code, plugin.Name());
            Assert.EndsWith("1", plugin.Name());
            Assert.Contains(((AppPlugin)plugin).FrmPlugin, plugin.PluginForm().Controls.Cast<Control>());
        }

        [Fact]
        public void StartRunsTheDetailPassOverEveryTarget()
        {
            var plugin = Load("a.html", "b.html");
            var form = plugin.FrmPlugin;

            plugin.Start();
            Assert.Equal(Texts.Stop, Get<Button>(form, "BtnProses").Text);
            Assert.True(Get<ProgressBar>(form, "Progres").Visible);
            // The live session is expected to reach five log entries after both targets. The saved
            // copy read back at the end of the test is expected to hold four.
            PumpUntil(() => form.Session.Logs.Count == 5);

            Assert.Contains("/a.html", server.Requested);
            Assert.Contains("/b.html", server.Requested);
            Assert.Empty(form.Session.Targets);
            // The progress maximum is expected to equal the number of targets, which is 2 here.
            Assert.Equal(2, Get<ProgressBar>(form, "Progres").Maximum);
            AssertIdle(form);
            Assert.Equal(4, ReadBack().Logs.Count);
        }

        [Fact]
        public void CountdownShowsTheSecondsLeftBetweenTargets()
        {
            var plugin = Load("a.html");
            var waiting = Get<Label>(plugin.FrmPlugin, "Waiting");
            // Setting both bounds to 2 replaces the zero interval that Load sets, so the wait
            // between targets is exactly 2 seconds and the countdown shows "2 " and then "1 ".
            plugin.FrmPlugin.Session.Cfg.IntervalDetailMin = plugin.FrmPlugin.Session.Cfg.IntervalDetailMax = 2;

            plugin.Start();
            PumpUntil(() => waiting.Visible);
            Assert.StartsWith("2 ", waiting.Text);
            PumpUntil(() => waiting.Text.StartsWith("1 "));
            PumpUntil(() => !plugin.FrmPlugin.Session.IsProcessing);
            Assert.False(waiting.Visible);
        }

        [Fact]
        public void ProsesDuringARunStopsIt()
        {
            var plugin = Load("a.html", "b.html");
            var form = plugin.FrmPlugin;

            plugin.Start();
            // The click lands while the run is active, so it is expected to stop the run. After
            // that, only the first page is requested, both targets remain, and one log entry
            // exists.
            Get<Button>(form, "BtnProses").PerformClick();

            AssertIdle(form);
            // Pumping for 1.5 s without asserting shows that no later request arrives after the
            // stop.
            PumpFor(1500);
            Assert.Equal(new[] { "/a.html" }, server.Requested);
            Assert.Equal(2, form.Session.Targets.Count);
            Assert.Single(form.Session.Logs);
        }

        [Fact]
        public void HostStopClosesTheFormAndEndsTheRun()
        {
            var plugin = Load("a.html", "b.html");

            plugin.Start();
            // The host's Stop is expected to dispose the form and leave the session not
            // processing.
            plugin.Stop();

            Assert.True(plugin.FrmPlugin.IsDisposed);
            Assert.False(plugin.FrmPlugin.Session.IsProcessing);
            PumpFor(1500);
            Assert.Equal(new[] { "/a.html" }, server.Requested);
        }

        [Fact]
        public void ContinueResumesOnlyWhenTheSessionCallsForIt()
        {
            // With no LastProcess set, Continue is expected to do nothing and stay hidden. Setting
            // LastProcess on the second plug-in is what makes the same click start a run.
            var idle = Load("a.html");
            Get<Button>(idle.FrmPlugin, "BtnContinue").PerformClick();
            Assert.False(idle.FrmPlugin.Session.IsProcessing);
            Assert.False(Get<Button>(idle.FrmPlugin, "BtnContinue").Visible);

            var resumed = Load("b.html");
            resumed.FrmPlugin.Session.LastProcess = "Mobile.de";
            Get<Button>(resumed.FrmPlugin, "BtnContinue").PerformClick();
            Assert.True(resumed.FrmPlugin.Session.IsProcessing);
            PumpUntil(() => !resumed.FrmPlugin.Session.IsProcessing);
            // Take(1) checks only that the first request after resuming was b.html.
            Assert.Equal(new[] { "/b.html" }, server.Requested.Take(1));
            Assert.Empty(resumed.FrmPlugin.Session.Targets);
        }

        [Fact]
        public void ResetCountPutsTheCountersBackToZeroAndSaves()
        {
            var first = Load();
            first.FrmPlugin.Session.JmlInsert = 3;
            first.FrmPlugin.Session.JmlUpdate = 2;
            first.FrmPlugin.Session.JmlIgnored = 1;
            // Stop is expected to save the counters, since the next Load reads back JmlInsert as
            // 3.
            first.Stop();
            var plugin = Load();
            Assert.Equal(3, plugin.FrmPlugin.Session.JmlInsert);

            // ResetCount is expected to zero all three counters and save them. ReadBack confirms
            // this from a fresh plug-in.
            plugin.ResetCount();

            var read = ReadBack();
            Assert.Equal(new[] { 0, 0, 0 }, new[] { read.JmlInsert, read.JmlUpdate, read.JmlIgnored });
        }

        [Fact]
        public void OptionsDialogShowsTheSettingsAndOkWritesThemBack()
        {
            var plugin = Load();
            var cfg = plugin.FrmPlugin.Session.Cfg;
            cfg.IntervalDetailMax = 7;
            string shown = null, reset = null, preview = null;

            // The lambda runs while the modal dialog is open, and the helper confirms with OK
            // afterwards.
            WithOptionsDialog(plugin, dialog =>
            {
                shown = Get<TabPage>(dialog, "TabFilters").Text + "|" + Get<TextBox>(dialog, "IntervalDetailMax").Text;
                // BtnReset is expected to replace the shown 7 with the default of a new
                // AppSettings.
                Get<Button>(dialog, "BtnReset").PerformClick();
                reset = Get<TextBox>(dialog, "IntervalDetailMax").Text;
                // Phone format 0 with initials "6,7" is expected to preview as "+316*, +317*".
                Get<ComboBox>(dialog, "PhoneFormat").SelectedIndex = 0;
                Get<TextBox>(dialog, "FilterPhoneInitial").Text = "6,7";
                preview = Get<Label>(dialog, "FilterPhoneInitialInfo").Text;
                // The saved values are expected to be cleaned up: the empty minimum is read back
                // as 1, and the trailing comma in the URL filter is dropped.
                Get<TextBox>(dialog, "IntervalDetailMin").Text = "";
                Get<TextBox>(dialog, "IntervalDetailMax").Text = "3";
                Get<TextBox>(dialog, "FilterUrls").Text = "*/blocked*,";
            });

            Assert.Equal(Texts.Filters + "|7", shown);
            Assert.Equal(new AppSettings().IntervalDetailMax.ToString(), reset);
            Assert.StartsWith("+316*, +317*", preview);
            var read = ReadBack().Cfg;
            Assert.Equal(new object[] { 1, 3, "*/blocked*", "6,7" },
                new object[] { read.IntervalDetailMin, read.IntervalDetailMax, read.FilterUrls, read.FilterPhoneInitial });
        }

        [Fact]
        public void FilteredUrlsAreNotLoaded()
        {
            var plugin = Load("blocked.html", "ok.html");
            WithOptionsDialog(plugin, dialog => Get<TextBox>(dialog, "FilterUrls").Text = "*/blocked*\r\n*/other*");

            plugin.Start();
            PumpUntil(() => !plugin.FrmPlugin.Session.IsProcessing);

            Assert.Contains("/ok.html", server.Requested);
            Assert.DoesNotContain("/blocked.html", server.Requested);
            Assert.Empty(plugin.FrmPlugin.Session.Targets);
        }

        [Fact]
        public void SavedSessionIsReadBackByANewForm()
        {
            var first = Load("a.html");
            Get<TextBox>(first.FrmPlugin, "Category").Text = "Cars";
            first.FrmPlugin.Session.Results.Add(new Lead { Url = server.Root + "a.html", Name = "Dealer" });
            first.FrmPlugin.Session.Cfg.IntervalListMax = 9;
            // Stopping right after Start is expected to save a.html as still pending, together
            // with the category, the result, the interval and one log entry.
            first.Start();
            first.Stop();

            var second = Load().FrmPlugin;
            Assert.Equal(server.Root + "a.html", second.Session.Targets.Single().Url);
            Assert.Equal(9, second.Session.Cfg.IntervalListMax);
            Assert.Equal("Cars", Get<TextBox>(second, "Category").Text);
            Assert.Equal("Dealer", Get<ResultControl>(second, "Result").Datas.Single().Name);
            Assert.Single(second.Session.Logs);
        }

        [Fact]
        public void OlxUserRecordReadsIntoTheClasses()
        {
            const string json = @"{""data"":{""id"":12345,""name"":""Dealer"",""has_phone"":true,""is_business"":true,
                ""locations"":[{""city"":""Utrecht""}],
                ""images"":[{""id"":5000000000,""external_id"":""e1"",""height"":600,""url"":""http://img/1.jpg""}],
                ""showroom_address"":{""pincode"":""1011AB"",""city"":""Amsterdam"",""latitude"":""52.37""}}}";

            // The image id 5000000000 is above the Int32 range, so it can only be read into a
            // long. The locations array is expected to be kept as a raw JArray.
            var user = JsonConvert.DeserializeObject<OlxUser>(json).data;

            Assert.Equal(12345, user.id);
            Assert.True(user.has_phone && user.is_business);
            Assert.Equal(5000000000L, user.images.Single().id);
            Assert.Equal("1011AB", user.showroom_address.Pincode);
            Assert.Equal("52.37", user.showroom_address.latitude);
            Assert.IsType<JArray>(user.locations);
        }

        /// <summary>
        /// The detail interval is set to zero so that runs do not wait between targets. Each page
        /// becomes a target whose name is the page file name.
        /// </summary>
        private AppPlugin Load(params string[] pages)
        {
            var plugin = new AppPlugin(account, new HostMenu());
            plugin.PluginForm().Show();
            var session = plugin.FrmPlugin.Session;
            session.Cfg.IntervalDetailMin = session.Cfg.IntervalDetailMax = 0;
            foreach (var page in pages) session.Targets.Add(new LeadTarget { Url = server.Root + page, Name = page });
            return plugin;
        }

        /// <summary>
        /// The new plug-in is built for the same account, so its session holds whatever the earlier
        /// one saved.
        /// </summary>
        private AppSession ReadBack() => new AppPlugin(account, new HostMenu()).FrmPlugin.Session;

        private static void AssertIdle(FrmAutoscout24Nl form)
        {
            Assert.False(form.Session.IsProcessing);
            Assert.Equal(Texts.Start, Get<Button>(form, "BtnProses").Text);
            Assert.False(Get<ProgressBar>(form, "Progres").Visible);
        }

        /// <summary>Clicks BtnOtherOptions; once the modal dialog is open, edits it and confirms with OK.</summary>
        private static void WithOptionsDialog(AppPlugin plugin, Action<FrmAutoscout24NlSetting> edit)
        {
            // A WinForms timer ticks on the UI thread, so it still fires inside the modal loop
            // that the click below enters. That click does not return until OK closes the dialog.
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                var dialog = Application.OpenForms.OfType<FrmAutoscout24NlSetting>().FirstOrDefault();
                if (dialog == null) return;
                timer.Stop();
                // OK is clicked in finally so that a failing edit still closes the dialog instead
                // of blocking the test.
                try { edit(dialog); }
                finally { Get<Button>(dialog, "btnOK").PerformClick(); }
            };
            timer.Start();
            Get<Button>(plugin.FrmPlugin, "BtnOtherOptions").PerformClick();
            timer.Dispose();
        }

        private static T Get<T>(object owner, string field)
        {
            // GetField on a derived type does not return private fields declared on its base
            // classes, so each level of the hierarchy is searched. If no level has the field,
            // MissingFieldException is thrown.
            for (var type = owner.GetType(); type != null; type = type.BaseType)
            {
                var info = type.GetField(field, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
                if (info != null) return (T)info.GetValue(owner);
            }
            throw new MissingFieldException(owner.GetType().Name, field);
        }

        private static void PumpUntil(Func<bool> done)
        {
            var clock = Stopwatch.StartNew();
            while (!done())
            {
                // After 20 s of waiting the test fails with a timeout rather than hanging.
                if (clock.ElapsedMilliseconds > 20000) throw new TimeoutException();
                // DoEvents lets timer ticks and continuations posted to the UI thread run. The 10
                // ms sleep keeps the loop from spinning at full speed.
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        private static void PumpFor(int milliseconds)
        {
            var clock = Stopwatch.StartNew();
            PumpUntil(() => clock.ElapsedMilliseconds > milliseconds);
        }
    }

    /// <summary>Serves a small page for every path on a free port of 127.0.0.1 and notes the paths asked for.</summary>
    internal sealed class PageServer : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();
        public readonly ConcurrentQueue<string> Requested = new ConcurrentQueue<string>();
        public readonly string Root;

        public PageServer()
        {
            // Listening on port 0 makes the system pick a free port. The probe is stopped so that
            // HttpListener can take that port.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            Root = $"http://127.0.0.1:{((IPEndPoint)probe.LocalEndpoint).Port}/";
            probe.Stop();
            listener.Prefixes.Add(Root);
            listener.Start();
            // The background loop answers each request, one after another, with the same small
            // page.
            Task.Run(async () =>
            {
                while (listener.IsListening)
                {
                    var context = await listener.GetContextAsync();
                    // Only the path is recorded, for example "/a.html", because that is what the
                    // tests compare against.
                    Requested.Enqueue(context.Request.Url.AbsolutePath);
                    var page = Encoding.UTF8.GetBytes("<html><body><h1>Dealer</h1></body></html>");
                    context.Response.OutputStream.Write(page, 0, page.Length);
                    context.Response.Close();
                }
            });
        }

        /// <summary>
        /// Closing the listener makes IsListening false, which ends the serving loop.
        /// </summary>
        public void Dispose() => listener.Close();
    }
}
