/*
 * Helpers for strings, numbers and WinForms: splitting that drops empty pieces, appending with a
 * trailing space, fixed decimals in any culture, and running an action on a control's thread.
 */
namespace BelraRel
{
	using System;
	using System.Globalization;
	using System.Text;
	using System.Windows.Forms;

	public static class Extensions
    {
        public static string[] SplitRemoveEmpty(this string text, string[] separators)
        {
            return text.Split(separators, StringSplitOptions.RemoveEmptyEntries);
        }

        public static string[] SplitRemoveEmpty(this string text, char[] separators)
        {
            return text.Split(separators, StringSplitOptions.RemoveEmptyEntries);
        }

        /// <summary>
        /// Runs of spaces collapse because empty entries are removed; tabs are not treated as
        /// separators.
        /// </summary>
        public static string[] SplitBySpace(this string text)
        {
            return text.SplitRemoveEmpty(new string[] { " " });
        }

        public static void AppendWithSpace(this StringBuilder builder, string value)
        {
            builder.Append(value + " ");
        }

        /// <summary>
        /// The invariant culture forces a dot as decimal separator, so 1.5.ToFixed(3) gives "1.500"
        /// even under a Turkish culture.
        /// </summary>
        public static string ToFixed(this double value, int decimals)
        {
            return value.ToString(string.Format("F{0}", decimals), CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// From another thread, Invoke waits until the action has run on the control's thread.
        /// </summary>
        public static void InvokeIfRequired(this Control control, Action action)
        {
            if (control.InvokeRequired)
            {
                control.Invoke(new MethodInvoker(action));
            }
            else
            {
                action();
            }
        }
    }
}
