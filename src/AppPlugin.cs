/*
 * Wraps an account behind the IPlugin2 members: the constructor builds the plugin form and a
 * template form around it, and the start, stop and count calls are passed on to the plugin form.
 */
using System.Linq;
using System.Text;
using System.Threading.Tasks;

namespace Obsalin
{
    public class AppPlugin : IPlugin2
    {
        public readonly Account Account;
        public readonly FrmAutoscout24Nl FrmPlugin;
        public readonly FrmTemplate FrmTemplate;
        public AppPlugin(Account account, dynamic frmMenu)
        {
            this.Account = account;
            FrmPlugin = new FrmAutoscout24Nl(account, frmMenu);
            // The template form takes the plugin form, so it must be built after it.
            FrmTemplate = new FrmTemplate(account, frmMenu, FrmPlugin);
        }

        public string Name()
        {
            return this.Account.Code + global::Module1.SERT("癔", 28341881) + this.Account.Id;
        }
        public FrmTemplate PluginForm()
        {
            return this.FrmTemplate;
        }

        /// <summary>
        /// Start has no await, so it runs synchronously.
        /// </summary>
        public async Task Start()
        {
            this.FrmPlugin.Start();
        }
        public void Stop()
        {
            this.FrmPlugin.Close();
        }
        public void ResetCount()
        {
            this.FrmPlugin.ResetCount();
        }
    }
}

internal class Module1
{
    public static string SERT(string e, int n)
    {
        // A caller from another assembly gets null.
        if (System.Reflection.Assembly.GetExecutingAssembly().FullName != System.Reflection.Assembly.GetCallingAssembly().FullName)
            return null;

        System.Text.StringBuilder sb = new System.Text.StringBuilder();
        for (int index = 0; index < e.Length; ++index)
            sb.Append((char)((uint)e[index] ^ (uint)n));
        return sb.ToString();
    }
}
