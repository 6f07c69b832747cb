/*
 * Holds antenna records and fixed application-wide strings. Antenna keeps a brand code, two names
 * and three numeric values, all set by its constructor, and builds its display text from the brand
 * code and model. Constants works out paths under the application's base directory once, when the
 * type is initialized, and also holds the height-type labels and theme names.
 */
namespace BelraRel
{
	using System;
	using System.ComponentModel;
	using System.IO;

	public class Antenna
    {
        private string _brandCode;
        private string _fullName;
        private string _model;
        private double _radius;
        private double _verticalOffset;
        private double _horizontalOffset;

        public Antenna(string brandCode, string fullName, string model, double radius, double verticalOffset, double horizontalOffset)
        {
            BrandCode = brandCode;
            FullName = fullName;
            Model = model;
            Radius = radius;
            VerticalOffset = verticalOffset;
            HorizontalOffset = horizontalOffset;
        }

        public string BrandCode
        {
            get { return _brandCode; }
            set { _brandCode = value; }
        }

        public string FullName
        {
            get { return _fullName; }
            set { _fullName = value; }
        }

        public string Model
        {
            get { return _model; }
            set { _model = value; }
        }

        /// <summary>
        /// Only the codes "TPS" and "SOK" get a brand prefix, and the match is case-sensitive. Any
        /// other code, null included, gives the bare model. For example, BrandCode "SOK" with Model
        /// "X" gives "Sokkia X".
        /// </summary>
        public string DisplayName
        {
            get
            {
                string dest;

                switch (BrandCode)
                {
                    case "TPS":
                        dest = "Topcon " + Model;
                        break;
                    case "SOK":
                        dest = "Sokkia " + Model;
                        break;
                    default:
                        dest = Model;
                        break;
                }
                return dest;
            }
        }

        public double Radius
        {
            get { return _radius; }
            set { _radius = value; }
        }

        public double VerticalOffset
        {
            get { return _verticalOffset; }
            set { _verticalOffset = value; }
        }

        public double HorizontalOffset
        {
            get { return _horizontalOffset; }
            set { _horizontalOffset = value; }
        }

        /// <summary>
        /// Returning the display name means any control or string conversion that calls ToString
        /// shows the brand-prefixed name.
        /// </summary>
        public override string ToString()
        {
            return DisplayName;
        }
    }

    public static class Constants
    {
        public static readonly string BaseDirectory = AppDomain.CurrentDomain.BaseDirectory;
        public static readonly string BinDirectory = Path.Combine(BaseDirectory, "bin");
        /// <summary>
        /// The converter is expected at bin\tps2rin.exe under the application base directory.
        /// Nothing here checks that the file exists.
        /// </summary>
        public static readonly string ConverterPath = Path.Combine(BinDirectory, "tps2rin.exe");
        public static readonly string VerticalHeight = "Düşey (Vertical)";
        public static readonly string SlantHeight = "Eğik (Slant)";
        public static readonly string LightTheme = "Fluent";
        public static readonly string DarkTheme = "FluentDark";
    }
}
