/*
 * Holds the ColorMap options, XML-serialized under the root ColorMap. One flag per value kind
 * decides whether On paints that kind, and each kind has an interior colour and a font colour. The
 * colours are kept as ARGB ints and turned back with Color.FromArgb when used.
 */
using System;
using System.Drawing;
using System.Xml.Serialization;

namespace ProXL.Modules.ColorMap
{
    [Serializable, XmlRoot("ColorMap")]
    public class ColorMapSettings
    {
        #region public properties

        /// <summary>
        /// Off by default, so blank cells are left alone unless enabled; every other kind starts
        /// enabled.
        /// </summary>
        public bool CheckEmpty { get; set; }

        public bool CheckFormulas { get; set; } = true;

        public bool CheckText { get; set; } = true;

        public bool CheckNumbers { get; set; } = true;

        public bool CheckDates { get; set; } = true;

        public bool CheckTimes { get; set; } = true;

        public bool CheckLogic { get; set; } = true;

        public bool CheckErrors { get; set; } = true;

        /// <summary>
        /// Interior colours; the defaults give each kind its own fill, with empty cells white.
        /// </summary>
        public int ColorFormulasInt { get; set; } = Color.Green.ToArgb();

        public int ColorTextInt { get; set; } = Color.Gray.ToArgb();

        public int ColorNumbersInt { get; set; } = Color.Purple.ToArgb();

        public int ColorDatesInt { get; set; } = Color.Blue.ToArgb();

        public int ColorTimesInt { get; set; } = Color.LightBlue.ToArgb();

        public int ColorEmptyInt { get; set; } = Color.White.ToArgb();

        public int ColorLogicInt { get; set; } = Color.Orange.ToArgb();

        public int ColorErrorsInt { get; set; } = Color.Pink.ToArgb();

        /// <summary>
        /// Font colours, all black by default.
        /// </summary>
        public int ColorFormulasFont { get; set; } = Color.Black.ToArgb();

        public int ColorTextFont { get; set; } = Color.Black.ToArgb();

        public int ColorNumbersFont { get; set; } = Color.Black.ToArgb();

        public int ColorDatesFont { get; set; } = Color.Black.ToArgb();

        public int ColorTimesFont { get; set; } = Color.Black.ToArgb();

        public int ColorEmptyFont { get; set; } = Color.Black.ToArgb();

        public int ColorLogicFont { get; set; } = Color.Black.ToArgb();

        public int ColorErrorsFont { get; set; } = Color.Black.ToArgb();

        #endregion
    }
}
