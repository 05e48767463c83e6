// Stand-in for Microsoft.Web.WebView2 and WebView2.DevTools.Dom: the Edge renderer does not run here and
// the DevTools DOM package is not served. This browser loads a page over HTTP or from a file:// URL into an
// HtmlAgilityPack document, does not load a URL that matches a resource filter (as the host's request
// handler blocks it), and answers XPath; it renders nothing and runs no script but reading a property of
// an element.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using HtmlAgilityPack;
using Microsoft.Web.WebView2.Core;

namespace Microsoft.Web.WebView2.Core
{
    public enum CoreWebView2WebResourceContext { All }

    public class CoreWebView2
    {
        private static readonly HttpClient Http = new HttpClient();
        private readonly List<string> filters = new List<string>();

        public HtmlDocument Document { get; private set; } = new HtmlDocument();
        public string Source { get; private set; } = "about:blank";

        public void AddWebResourceRequestedFilter(string uri, CoreWebView2WebResourceContext context) => filters.Add(uri);

        public void RemoveWebResourceRequestedFilter(string uri, CoreWebView2WebResourceContext context) => filters.Remove(uri);

        public void Navigate(string uri) => _ = NavigateAsync(uri);

        /// <summary>Loads the page; a blocked or failed load leaves an empty page, as a browser shows one.</summary>
        public async Task NavigateAsync(string uri)
        {
            var html = "";
            if (!filters.Any(f => Regex.IsMatch(uri, "^" + Regex.Escape(f).Replace(@"\*", ".*") + "$", RegexOptions.IgnoreCase)))
            {
                try
                {
                    var url = new Uri(uri);
                    html = url.IsFile ? File.ReadAllText(url.LocalPath) : await (await Http.GetAsync(url)).Content.ReadAsStringAsync();
                }
                catch (Exception e) when (e is HttpRequestException || e is IOException || e is UriFormatException) { }
            }
            var document = new HtmlDocument();
            document.LoadHtml(html);
            Document = document;
            Source = uri;
        }
    }
}

namespace Microsoft.Web.WebView2.WinForms
{
    public class WebView2 : System.Windows.Forms.Control
    {
        public CoreWebView2 CoreWebView2 { get; } = new CoreWebView2();
    }
}

namespace WebView2.DevTools.Dom
{
    public static class CoreWebView2Extensions
    {
        public static Task<WebView2DevToolsContext> CreateDevToolsContextAsync(this CoreWebView2 core) =>
            Task.FromResult(new WebView2DevToolsContext(core));
    }

    public class WebView2DevToolsContext
    {
        public WebView2DevToolsContext(CoreWebView2 core) => Core = core;

        public CoreWebView2 Core { get; }

        /// <summary>The first element that the XPath finds on the page, or null.</summary>
        public HtmlElement SelectElement(string xpath)
        {
            var node = Core.Document.DocumentNode.SelectSingleNode(xpath);
            return node == null ? null : new HtmlElement(node, this);
        }
    }

    public class HtmlElement
    {
        private static readonly Regex PropertyReader = new Regex(
            @"^\s*(?:function\s*)?\(?\s*(\w+)[^)=]*\)?\s*(?:=>)?\s*\{?\s*(?:return\s+)?\1\.(\w+)(?:\(\s*['""]([^'""]*)['""]\s*\))?\s*;?\s*\}?\s*$");
        private readonly HtmlNode node;
        private readonly WebView2DevToolsContext context;

        public HtmlElement(HtmlNode node, WebView2DevToolsContext context)
        {
            this.node = node;
            this.context = context;
        }

        public Task ScrollIntoViewIfNeededAsync() => Task.CompletedTask;

        public Task HoverAsync() => Task.CompletedTask;

        public Task<string> GetInnerTextAsync() => Task.FromResult(HtmlEntity.DeEntitize(node.InnerText));

        public Task<string> GetBaseUriAsync() => Task.FromResult(context.Core.Source);

        /// <summary>Runs a function of the form e => e.name or e => e.getAttribute('name') on this element.</summary>
        public Task<T> EvaluateFunctionAsync<T>(string script, params object[] args)
        {
            var match = PropertyReader.Match(script);
            if (!match.Success) throw new NotSupportedException("The stand-in browser does not run this script: " + script);
            var name = match.Groups[2].Value;
            string value;
            if (name == "innerText" || name == "textContent") value = HtmlEntity.DeEntitize(node.InnerText);
            else if (name == "innerHTML") value = node.InnerHtml;
            else if (name == "outerHTML") value = node.OuterHtml;
            else value = node.GetAttributeValue(name == "getAttribute" ? match.Groups[3].Value : name, null);
            if (value != null && (name == "href" || name == "src")) value = new Uri(new Uri(context.Core.Source), value).ToString();
            return Task.FromResult((T)Convert.ChangeType(value, typeof(T)));
        }
    }
}
