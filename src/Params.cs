/*
 * Static helpers for the map and its menus: a bounding rectangle for one map pin, radio-style
 * checking inside a drop-down menu, antenna records loaded from an embedded resource, and Telerik
 * message boxes for information and yes/no questions.
 */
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
        public static RectangleG GetPinBounds(MapPin pin)
        {
            // The ±9999 starting extremes are replaced by the single pin's own coordinates, so a
            // pin at (41, 29) yields a zero-size rectangle at that point.
            PointG max = new PointG(-9999, -9999);
            PointG min = new PointG(9999, 9999);
            max = new PointG(global::System.Math.Max(max.Latitude, pin.Location.Latitude), global::System.Math.Max(max.Longitude, pin.Location.Longitude));
            min = new PointG(global::System.Math.Min(min.Latitude, pin.Location.Latitude), global::System.Math.Min(min.Longitude, pin.Location.Longitude));
            return new RectangleG(max.Latitude, min.Longitude, min.Latitude, max.Longitude);
        }

        public static void CheckOnly(RadMenuItem checkedItem)
        {
            checkedItem.IsChecked = true;
            // The item is assumed to sit in a RadDropDownMenu. Every other RadMenuItem there is
            // unchecked, and entries that are not menu items are skipped.
            foreach (RadMenuItem menuItem in ((RadDropDownMenu)checkedItem.OwnerControl).Items.Cast<object>().Select(item => new { item, menuItem = item as RadMenuItem }).Where(x => x.menuItem != null).Where(x => !x.item.Equals(checkedItem)).Select(x => x.menuItem))
            {
                menuItem.IsChecked = false;
            }
        }

        public static List<ErrorResolver> LoadAntennas()
        {
            string[] lines = Listener.SplitNonEmpty(Properties.Resources.ant_info, new[] { global::System.Environment.NewLine });
            List<ErrorResolver> antennas = new List<ErrorResolver>();
            foreach (string line in lines)
            {
                // Each line needs at least six semicolon-separated fields: three text fields, then
                // three numbers parsed with the current culture. A short line throws
                // IndexOutOfRangeException and a malformed number throws FormatException.
                string[] parts = line.Split(';');
                antennas.Add(new ErrorResolver(parts[0], parts[1], parts[2],
                    global::System.Convert.ToDouble(parts[3]),
                    global::System.Convert.ToDouble(parts[4]),
                    global::System.Convert.ToDouble(parts[5])));
            }
            return antennas;
        }

        public static void ShowInfo(IWin32Window owner, string message)
        {
            RadMessageBox.Show(owner, message, "Bilgi", MessageBoxButtons.OK, RadMessageIcon.Info);
        }

        public static DialogResult AskYesNo(IWin32Window owner, string message)
        {
            return RadMessageBox.Show(owner, "Yüklenen tüm ham dataları dönüştürmek istiyor musunuz?", "Soru", MessageBoxButtons.YesNo, RadMessageIcon.Info);
        }
    }
}
