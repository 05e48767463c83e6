using System;
using System.Linq;
using System.Windows.Forms;
using Obsalin;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    public class PluginTests : IDisposable
    {
        private readonly Account account = new Account { Code = Guid.NewGuid().ToString("N"), Id = 1 };

        public void Dispose()
        {
            foreach (var form in Application.OpenForms.Cast<Form>().ToList()) form.Dispose();
        }

        [Fact]
        public void HostLoadsThePlugin()
        {
            IPlugin2 plugin = new AppPlugin(account, new HostMenu());

            Assert.StartsWith(account.Code, plugin.Name());
            Assert.EndsWith("1", plugin.Name());
            Assert.Contains(((AppPlugin)plugin).FrmPlugin, plugin.PluginForm().Controls.Cast<Control>());
        }
    }
}
