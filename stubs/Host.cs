// Stand-in for the host program's library, which the program that loads the plug-in hands in: the plug-in
// interface, the account, the template window, the base form, the texts, the helpers, the browser and
// result controls, the element finders on the browser's driver, the menu that takes the count, and the
// entities. The real host saves results to its database; this one keeps them in the result list.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Dynamic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml.XPath;
using Microsoft.Web.WebView2.Core;
using Obsalin.Entities;
using Sunny.UI;
using WebView2.DevTools.Dom;
using HtmlElement = WebView2.DevTools.Dom.HtmlElement;

namespace Obsalin
{
    public interface IPlugin2
    {
        string Name();
        FrmTemplate PluginForm();
        Task Start();
        void Stop();
        void ResetCount();
    }

    public class Account
    {
        public string Code { get; set; }
        public int Id { get; set; }
    }

    /// <summary>The host's window for one account: it shows the plug-in's form inside it.</summary>
    public class FrmTemplate : Form
    {
        public FrmTemplate(Account account, object menu, Form pluginForm)
        {
            Text = account.Code + " " + account.Id;
            Size = new Size(1200, 760);
            pluginForm.TopLevel = false;
            pluginForm.FormBorderStyle = FormBorderStyle.None;
            pluginForm.Dock = DockStyle.Fill;
            Controls.Add(pluginForm);
            pluginForm.Show();
        }
    }

    public class FrmWithCallBack : UIForm { }

    /// <summary>The host's menu: the plug-in calls it dynamically with an account and that account's count.</summary>
    public class HostMenu : DynamicObject
    {
        public Dictionary<Account, string> Counts { get; } = new Dictionary<Account, string>();

        public override bool TryInvokeMember(InvokeMemberBinder binder, object[] args, out object result)
        {
            result = null;
            if (args.Length != 2 || !(args[0] is Account account)) return false;
            Counts[account] = args[1] as string;
            return true;
        }
    }

    public static class App
    {
        public static List<Form> TranslateForms { get; } = new List<Form>();

        public static void Debug(string message, string stamp) => Console.Error.WriteLine(stamp + " " + message);
    }

    /// <summary>The host's texts, in English.</summary>
    public class CT
    {
        public string Start { get; set; } = "Start";
        public string Stop { get; set; } = "Stop";
        public string GetDetail { get; set; } = "Get detail";
        public string NextPage { get; set; } = "Next page";
        public string DetailDataNotFound { get; set; } = "Detail data not found";
        public string LinkToUserNotFound { get; set; } = "Link to the dealer not found";
        public string DuplicateData { get; set; } = "Duplicate data";
        public string Completed { get; set; } = "Process completed.";
        public string Options { get; set; } = "Options";
        public string Filters { get; set; } = "Filters";
        public string IsSaveOnlyHasPhone { get; set; } = "Save only results that have a phone";
        public string Interval { get; set; } = "Interval";
        public string Seconds { get; set; } = "seconds";
        public string FilterBlockedUrls { get; set; } = "Blocked URLs, one pattern a line (* matches anything)";
        public string ResetDefault { get; set; } = "Reset to default";
        public string PhoneInitial { get; set; } = "phone numbers that are kept";
    }

    public static class StringHelper
    {
        public static string Left(string s, int length) => s.Substring(0, Math.Min(length, s.Length));

        public static string Right(string s, int length) => s.Substring(s.Length - Math.Min(length, s.Length));

        /// <summary>The text between the first start and the end after it, or "" when either is missing.</summary>
        public static string GetBetween(string s, string start, string end)
        {
            var from = (s ?? "").IndexOf(start, StringComparison.Ordinal);
            if (from < 0) return "";
            from += start.Length;
            var to = s.IndexOf(end, from, StringComparison.Ordinal);
            return to < 0 ? "" : s.Substring(from, to - from);
        }

        /// <summary>
        /// Puts a national number (leading 0) into the international form of the country code that the format
        /// holds between [ and ]; given initials (comma-separated), a number that starts with none of them after
        /// the country code gives "".
        /// </summary>
        public static string FormatPhone(string phone, string format, string initials)
        {
            var code = GetBetween(format, "[", "]");
            var number = Regex.Replace(phone, @"[^\d+]", "");
            if (number.StartsWith("00")) number = "+" + number.Substring(2);
            else if (number.StartsWith("0") && code != "") number = code + number.Substring(1);
            if (string.IsNullOrEmpty(initials)) return number;
            return initials.Split(',').Any(i => number.StartsWith(code + i.Trim())) ? number : "";
        }
    }

    public class RandomGenerator
    {
        private static readonly Random Random = new Random();

        /// <summary>A whole number from min to max, both included.</summary>
        public int RandomNumber(int min, int max) => Random.Next(min, max + 1);
    }

    /// <summary>The host's browser control around the WebView2.</summary>
    public class BrowserControl : UserControl
    {
        private string[] filters = new string[0];

        public BrowserControl() => Controls.Add(WebView);

        public Microsoft.Web.WebView2.WinForms.WebView2 WebView { get; } =
            new Microsoft.Web.WebView2.WinForms.WebView2 { Dock = DockStyle.Fill };

        /// <summary>Loads the page and returns when it is loaded or the timeout (ms) has passed.</summary>
        public Task NavigateAndWaitAsync(string url, int timeout) =>
            Task.WhenAny(WebView.CoreWebView2.NavigateAsync(url), Task.Delay(timeout));

        /// <summary>Blocks the URLs that match these patterns, in place of the ones given before.</summary>
        public void InitFilterUrl(string[] patterns, CoreWebView2WebResourceContext context)
        {
            foreach (var pattern in filters) WebView.CoreWebView2.RemoveWebResourceRequestedFilter(pattern, context);
            filters = patterns.Select(p => p.Trim()).Where(p => p != "").ToArray();
            foreach (var pattern in filters) WebView.CoreWebView2.AddWebResourceRequestedFilter(pattern, context);
        }
    }

    /// <summary>The host's result list.</summary>
    public class ResultControl : ListBox
    {
        public List<Lead> Datas { get; } = new List<Lead>();

        public void AddData(Lead lead)
        {
            Datas.Add(lead);
            Items.Add($"{lead.Name}  {lead.Phone}  {lead.Url}");
        }
    }

    public static class DriverExtensions
    {
        /// <summary>The element that the XPath finds, or null when it finds none or is empty or invalid.</summary>
        public static Task<HtmlElement> FindElementSafe(this WebView2DevToolsContext driver, string xpath, bool silent)
        {
            try
            {
                return Task.FromResult(string.IsNullOrEmpty(xpath) ? null : driver.SelectElement(xpath));
            }
            catch (XPathException)
            {
                return Task.FromResult<HtmlElement>(null);
            }
        }

        /// <summary>Looks for the element every 100 ms until it is there or the timeout (ms) has passed.</summary>
        public static async Task<HtmlElement> WaitElementSafe(this WebView2DevToolsContext driver, string xpath, bool silent, int timeout)
        {
            for (var waited = 0; ; waited += 100)
            {
                var element = await driver.FindElementSafe(xpath, silent);
                if (element != null || waited >= timeout || string.IsNullOrEmpty(xpath)) return element;
                await Task.Delay(100);
            }
        }
    }
}

namespace Obsalin.Entities
{
    public class LeadTarget
    {
        public string Url { get; set; }
        public string Name { get; set; }
    }

    public class Lead
    {
        public string Url { get; set; }
        public string Name { get; set; }
        public string ExtId { get; set; }
        public string Phone { get; set; }
        public string Phone2 { get; set; }
        public string Email { get; set; }
        public string Website { get; set; }
        public string Country { get; set; }
        public string Category { get; set; }
        public string Photo { get; set; }
        public string Address { get; set; }
        public string Postal { get; set; }
        public string City { get; set; }
        public string Reviews { get; set; }
        public string Rating { get; set; }
        public string Latitude { get; set; }
        public string Longitude { get; set; }
        public string Location { get; set; }
        public string OpenHours { get; set; }
        /// <summary>How far the host has saved the lead; 2 is saved.</summary>
        public int Progres { get; set; }
    }

    public class Log
    {
        public DateTime Date { get; set; }
        public string Type { get; set; }
        public string Message { get; set; }
    }
}
