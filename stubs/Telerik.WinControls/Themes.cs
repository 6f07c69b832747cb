// Stand-in for the Telerik UI controls: the themes. ThemeResolutionService.ApplicationThemeName
// picks the light ("Fluent") or dark ("FluentDark") colours, recolours every open form and raises
// ApplicationThemeChanged; forms opened later take the current colours when they load.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Telerik.WinControls
{
    public delegate void ThemeChangedEventHandler(object sender, ThemeChangedEventArgs e);

    public class ThemeChangedEventArgs : EventArgs
    {
        public ThemeChangedEventArgs(string themeName) { ThemeName = themeName; }
        public string ThemeName { get; }
    }

    public static class ThemeResolutionService
    {
        private static string applicationThemeName = string.Empty;

        public static event ThemeChangedEventHandler ApplicationThemeChanged;

        /// <summary>The theme of the whole application. Setting it recolours the open forms, then raises ApplicationThemeChanged.</summary>
        public static string ApplicationThemeName
        {
            get => applicationThemeName;
            set
            {
                applicationThemeName = value ?? string.Empty;
                foreach (var form in Application.OpenForms.Cast<Form>().ToList())
                    UI.ThemePalette.Apply(form);
                ApplicationThemeChanged?.Invoke(null, new ThemeChangedEventArgs(applicationThemeName));
            }
        }
    }
}

namespace Telerik.WinControls.Themes
{
    /// <summary>The light theme component the designer creates.</summary>
    public class FluentTheme : Component
    {
        public string ThemeName => "Fluent";
    }

    /// <summary>The dark theme component the designer creates.</summary>
    public class FluentDarkTheme : Component
    {
        public string ThemeName => "FluentDark";
    }
}

namespace Telerik.WinControls.UI
{
    /// <summary>The colours of the current theme and the walk that puts them on controls.</summary>
    internal static class ThemePalette
    {
        private static readonly Color LightBack = Color.White;
        private static readonly Color LightFore = Color.Black;
        private static readonly Color DarkBack = Color.FromArgb(43, 43, 43);
        private static readonly Color DarkFore = Color.White;

        internal static bool IsDark =>
            ThemeResolutionService.ApplicationThemeName.IndexOf("Dark", StringComparison.Ordinal) >= 0;

        internal static Color Back => IsDark ? DarkBack : LightBack;
        internal static Color Fore => IsDark ? DarkFore : LightFore;

        /// <summary>
        /// Puts the theme's colours on the control and all below it. A colour the program chose
        /// itself (one that is neither a theme colour nor a system default) is left alone.
        /// </summary>
        internal static void Apply(Control control)
        {
            if (control == null || control.IsDisposed) return;
            if (control is ToolStrip strip)
            {
                // Mono's ToolStrip hides Control.BackColor/ForeColor with its own properties.
                if (IsThemeColour(strip.BackColor)) strip.BackColor = Back;
                if (IsThemeColour(strip.ForeColor)) strip.ForeColor = Fore;
            }
            else
            {
                if (IsThemeColour(control.BackColor)) TrySet(() => control.BackColor = Back);
                if (IsThemeColour(control.ForeColor)) TrySet(() => control.ForeColor = Fore);
            }
            foreach (Control child in control.Controls) Apply(child);
        }

        private static void TrySet(Action set)
        {
            try { set(); }
            catch (ArgumentException) { } // a control that refuses this colour keeps its own
        }

        private static bool IsThemeColour(Color colour)
        {
            if (colour.IsEmpty) return true;
            int argb = colour.ToArgb();
            Color[] known =
            {
                LightBack, LightFore, DarkBack, DarkFore,
                SystemColors.Control, SystemColors.ControlText, SystemColors.Window, SystemColors.WindowText,
                SystemColors.Menu, SystemColors.MenuText, Control.DefaultBackColor, Control.DefaultForeColor,
            };
            return known.Any(c => c.ToArgb() == argb);
        }
    }
}
