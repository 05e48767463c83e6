// Stand-in for Sunny.UI, the WinForms control library (not served): thin subclasses of the WinForms
// controls that the forms use, the shared config instance, and the string helpers that are called.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Sunny.UI
{
    public class BaseConfig<T> where T : new()
    {
        public static T Current { get; } = new T();
    }

    public class UIForm : Form
    {
        /// <summary>Shows the message in a window of its own; the run goes on without waiting for it.</summary>
        public void ShowSuccessDialog(string message, bool showMask)
        {
            var dialog = new Form { Text = Text, Width = 380, Height = 160, StartPosition = FormStartPosition.CenterScreen };
            dialog.Controls.Add(new Label { Text = message, Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter });
            dialog.Show();
        }
    }

    public class UIEditForm : UIForm
    {
        protected UISymbolButton btnOK = new UISymbolButton { Text = "OK", DialogResult = DialogResult.OK };
        protected UISymbolButton btnCancel = new UISymbolButton { Text = "Cancel", DialogResult = DialogResult.Cancel };

        public UIEditForm()
        {
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 40, FlowDirection = FlowDirection.RightToLeft };
            buttons.Controls.AddRange(new Control[] { btnCancel, btnOK });
            Controls.Add(buttons);
            AcceptButton = btnOK;
            CancelButton = btnCancel;
        }
    }

    public class UITabControl : TabControl { }
    public class UITextBox : TextBox { }
    public class UILabel : Label { }
    public class UISymbolButton : Button { }
    public class UICheckBox : CheckBox { }
    public class UIComboBox : ComboBox { }
    public class UIProcessBar : ProgressBar { }

    public static class StringEx
    {
        /// <summary>The part before the first separator, or the whole string when there is none.</summary>
        public static string SplitFirst(this string s, string separator, bool ignoreCase)
        {
            var i = s.IndexOf(separator, Comparison(ignoreCase));
            return i < 0 ? s : s.Substring(0, i);
        }

        /// <summary>The part after the last separator, or the whole string when there is none.</summary>
        public static string SplitLast(this string s, string separator, bool ignoreCase)
        {
            var i = s.LastIndexOf(separator, Comparison(ignoreCase));
            return i < 0 ? s : s.Substring(i + separator.Length);
        }

        private static StringComparison Comparison(bool ignoreCase) =>
            ignoreCase ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal;
    }
}
