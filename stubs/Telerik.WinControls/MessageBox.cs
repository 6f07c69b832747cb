// Stand-in for the Telerik UI controls: the message box and the localization of its button
// texts. RadMessageBox.Show opens a RadMessageBoxForm modally; its buttons carry the texts of
// LocalizationProvider<RadMessageLocalizationProvider>.CurrentProvider.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.Localization;

namespace Telerik.WinControls.Localization
{
    /// <summary>Holds the provider of the texts of one kind of control.</summary>
    public abstract class LocalizationProvider<T> where T : LocalizationProvider<T>, new()
    {
        private static T currentProvider;

        public static T CurrentProvider
        {
            get => currentProvider ?? (currentProvider = new T());
            set => currentProvider = value;
        }

        public abstract string GetLocalizedString(string id);
    }
}

namespace Telerik.WinControls
{
    /// <summary>The English button texts of the message box; override GetLocalizedString to translate.</summary>
    public class RadMessageLocalizationProvider : LocalizationProvider<RadMessageLocalizationProvider>
    {
        public override string GetLocalizedString(string id)
        {
            switch (id)
            {
                case "OK": return "OK";
                case "Cancel": return "Cancel";
                case "Yes": return "Yes";
                case "No": return "No";
                case "Abort": return "Abort";
                case "Retry": return "Retry";
                case "Ignore": return "Ignore";
                default: return id;
            }
        }
    }

    public enum RadMessageIcon { None, Info, Question, Exclamation, Error }

    public static class RadMessageBox
    {
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons) =>
            Show(owner, text, caption, buttons, RadMessageIcon.None);

        /// <summary>Shows a modal RadMessageBoxForm and returns the DialogResult of the button pressed.</summary>
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, RadMessageIcon icon)
        {
            var ownerControl = owner as Control;
            if (ownerControl != null && !ownerControl.IsDisposed && ownerControl.IsHandleCreated && ownerControl.InvokeRequired)
                return (DialogResult)ownerControl.Invoke(new Func<DialogResult>(() => Show(owner, text, caption, buttons, icon)));

            using (var box = new UI.RadMessageBoxForm(text, caption, buttons, icon))
            {
                bool useOwner = owner != null && (ownerControl == null || (!ownerControl.IsDisposed && ownerControl.Visible));
                if (useOwner) return box.ShowDialog(owner);
                box.StartPosition = FormStartPosition.CenterScreen;
                return box.ShowDialog();
            }
        }
    }
}

namespace Telerik.WinControls.UI
{
    /// <summary>
    /// The window of a message box: Text is the caption, MessageLabel shows the text, Buttons are
    /// its buttons (named "Button" + their DialogResult, e.g. ButtonYes), each closing the box with
    /// its DialogResult.
    /// </summary>
    public class RadMessageBoxForm : RadForm
    {
        private const int Gap = 12;
        private readonly List<Button> buttons = new List<Button>();

        public RadMessageBoxForm(string text, string caption, MessageBoxButtons messageButtons, RadMessageIcon icon)
        {
            Text = caption ?? string.Empty;
            MessageIcon = icon;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowIcon = false;
            ShowInTaskbar = false;

            int left = Gap;
            Image image = IconImage(icon);
            if (image != null)
            {
                Controls.Add(new PictureBox { Name = "PictureBoxIcon", Image = image, Size = new Size(32, 32), Location = new Point(Gap, Gap), SizeMode = PictureBoxSizeMode.Zoom });
                left += 32 + Gap;
            }

            Size textSize = TextRenderer.MeasureText(text ?? string.Empty, Font, new Size(400, 0), TextFormatFlags.WordBreak);
            MessageLabel = new Label
            {
                Name = "LabelMessage",
                Text = text ?? string.Empty,
                AutoSize = false,
                Location = new Point(left, Gap),
                Size = new Size(textSize.Width + 4, Math.Max(textSize.Height, 32)),
            };
            Controls.Add(MessageLabel);

            foreach (DialogResult result in ResultsOf(messageButtons))
            {
                // This stub builds the box from plain WinForms Button and Label controls, so it
                // takes no theme, unlike Telerik's message box form, which uses its own themed
                // buttons.
                var button = new Button
                {
                    Name = "Button" + result,
                    Text = LocalizationProvider<RadMessageLocalizationProvider>.CurrentProvider.GetLocalizedString(result.ToString()),
                    DialogResult = result,
                    Size = new Size(80, 26),
                };
                buttons.Add(button);
                Controls.Add(button);
                if (result == DialogResult.Cancel || (result == DialogResult.OK && messageButtons == MessageBoxButtons.OK))
                    CancelButton = button;
            }
            AcceptButton = buttons[0];

            int buttonsWidth = buttons.Count * 80 + (buttons.Count - 1) * 6;
            int width = Math.Max(MessageLabel.Right + Gap, buttonsWidth + 2 * Gap);
            int buttonsTop = MessageLabel.Bottom + Gap;
            int x = width - Gap - buttonsWidth;
            foreach (var button in buttons)
            {
                button.Location = new Point(x, buttonsTop);
                x += 86;
            }
            ClientSize = new Size(Math.Max(width, 200), buttonsTop + 26 + Gap);
        }

        public Label MessageLabel { get; }

        public IList<Button> Buttons => buttons.AsReadOnly();

        public RadMessageIcon MessageIcon { get; }

        private static IEnumerable<DialogResult> ResultsOf(MessageBoxButtons messageButtons)
        {
            switch (messageButtons)
            {
                case MessageBoxButtons.OKCancel: return new[] { DialogResult.OK, DialogResult.Cancel };
                case MessageBoxButtons.YesNo: return new[] { DialogResult.Yes, DialogResult.No };
                case MessageBoxButtons.YesNoCancel: return new[] { DialogResult.Yes, DialogResult.No, DialogResult.Cancel };
                case MessageBoxButtons.RetryCancel: return new[] { DialogResult.Retry, DialogResult.Cancel };
                case MessageBoxButtons.AbortRetryIgnore: return new[] { DialogResult.Abort, DialogResult.Retry, DialogResult.Ignore };
                default: return new[] { DialogResult.OK };
            }
        }

        private static Image IconImage(RadMessageIcon icon)
        {
            switch (icon)
            {
                case RadMessageIcon.Info: return SystemIcons.Information.ToBitmap();
                case RadMessageIcon.Question: return SystemIcons.Question.ToBitmap();
                case RadMessageIcon.Exclamation: return SystemIcons.Warning.ToBitmap();
                case RadMessageIcon.Error: return SystemIcons.Error.ToBitmap();
                default: return null;
            }
        }
    }
}
