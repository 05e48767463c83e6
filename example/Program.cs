using System;
using System.Windows.Forms;
using Obsalin;
using Obsalin.Entities;

namespace Example
{
    /// <summary>Does the host program's part: loads the plug-in for one account, shows it and starts a run
    /// over the page URLs given on the command line.</summary>
    internal static class Program
    {
        [STAThread]
        private static void Main(string[] args)
        {
            var plugin = new AppPlugin(new Account { Code = "NL", Id = 1 }, new HostMenu());
            Console.WriteLine(plugin.Name());
            var window = plugin.PluginForm();
            window.Show();
            foreach (var url in args)
                plugin.FrmPlugin.Session.Targets.Add(new LeadTarget { Url = url, Name = url });
            plugin.Start();
            Application.Run(window);
        }
    }
}
