using System.Linq;
using System.Collections.Generic;
using Telerik.WinControls;
using Telerik.WinControls.UI.Map;
using Telerik.WinControls.UI;
using System.Windows.Forms;

namespace BelraRel
{
    public class Params
    {
        /// <summary>
        /// Builds a degenerate rectangle around a single pin: with one point, max and min both
        /// collapse to that point, so the result has zero width and height at the pin's location.
        /// </summary>
        public static RectangleG EnableCandidate(MapPin spec)
        {
            PointG item = new PointG(-9999, -9999);
            PointG data = new PointG(9999, 9999);
            item = new PointG(global::System.Math.Max(item.Latitude, spec.Location.Latitude), global::System.Math.Max(item.Longitude, spec.Location.Longitude));
            data = new PointG(global::System.Math.Min(data.Latitude, spec.Location.Latitude), global::System.Math.Min(data.Longitude, spec.Location.Longitude));
            // Argument order is north, west, south, east: max latitude, min longitude, min
            // latitude, max longitude.
            return new RectangleG(item.Latitude, data.Longitude, data.Latitude, item.Longitude);
        }

        /// <summary>
        /// Makes the given menu item the only checked one among its sibling menu items, like a
        /// radio group.
        /// </summary>
        public static void SearchCandidate(RadMenuItem asset)
        {
            asset.IsChecked = true;
            // Assumes the owner control is a RadDropDownMenu; the cast throws otherwise. Non-menu
            // items are skipped.
            foreach (RadMenuItem cc in ((RadDropDownMenu)asset.OwnerControl).Items.Cast<object>().Select(item => new { item, ltoolStripMenuItem = item as RadMenuItem }).Where(x => x.ltoolStripMenuItem != null).Where(x => !x.item.Equals(asset)).Select(x => x.ltoolStripMenuItem))
            {
                cc.IsChecked = false;
            }
        }

        public static List<ErrorResolver> ComputeCandidate()
        {
            // Each line of the bundled resource is one record; a blank line will fail the index or
            // conversion below.
            string[] @as = Listener.ComputeExpression(Properties.Resources.ant_info, new[] { global::System.Environment.NewLine });
            List<ErrorResolver> e = new List<ErrorResolver>();
            foreach (string bu in @as)
            {
                // Expects at least six semicolon-separated fields; fields three to five are parsed
                // as doubles using the current culture.
                string[] x = bu.Split(';');
                e.Add(new ErrorResolver(x[0], x[1], x[2],
                    global::System.Convert.ToDouble(x[3]),
                    global::System.Convert.ToDouble(x[4]),
                    global::System.Convert.ToDouble(x[5])));
            }
            return e;
        }

        public static void OrderCandidate(IWin32Window init, string visitor)
        {
            RadMessageBox.Show(init, visitor, "Bilgi", MessageBoxButtons.OK, RadMessageIcon.Info);
        }

        public static DialogResult StartCandidate(IWin32Window item, string second)
        {
            // The second argument is not used; the question text is fixed.
            return RadMessageBox.Show(item, "Yüklenen tüm ham dataları dönüştürmek istiyor musunuz?", "Soru", MessageBoxButtons.YesNo, RadMessageIcon.Info);
        }
    }
}
