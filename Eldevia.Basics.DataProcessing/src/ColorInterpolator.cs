/*
 * Maps an integer within a fixed range onto a color by linear interpolation of the red, green and
 * blue channels between two end colors. The constructor fixes the colors and bounds, and
 * GetColorForValue places each value within them.
 */
using System.Drawing;

namespace Eldevia.Basics.DataProcessing
{
    /// <summary>
    /// https://stackoverflow.com/questions/6935769/calculate-color-of-values-in-a-range
    /// </summary>
    public class ColorInterpolator
    {
        public ColorInterpolator(Color coFrom, Color coTo, int iMinimumValue, int iMaximumValue)
        {
            // Equal bounds are allowed and are handled when a color is requested.
            if (iMinimumValue > iMaximumValue)
            {
                throw new ArgumentException("The minimum value must be less than or equal to the maximum value.");
            }

            this.FromColor = coFrom;
            this.ToColor = coTo;
            this.MinimumValue = iMinimumValue;
            this.MaximumValue = iMaximumValue;
        }


        public Color FromColor { get; }
        public Color ToColor { get; }
        public int MinimumValue { get; }
        public int MaximumValue { get; }


        /// <summary>
        /// This treats the low end of the range as 0 and the high end as 1, interpolating the color between coFrom and coTo based on that.
        /// 
        /// https://stackoverflow.com/questions/6935769/calculate-color-of-values-in-a-range
        /// </summary>
        public Color GetColorForValue(int iValue)
        {
            // Equal bounds would make the denominator zero, so the start color is returned
            // instead.
            if (MaximumValue == MinimumValue)
            {
                return this.FromColor;
            }

            // E.g. range 0 to 100 and value 25 give 0.25, so red going from 0 to 255 becomes
            // 63.75, which Convert.ToInt32 rounds to 64.
            float fFraction = (iValue - (float)MinimumValue) / (this.MaximumValue - this.MinimumValue);

            int iRed = Convert.ToInt32(((float)this.FromColor.R) + (fFraction * ((float)this.ToColor.R - this.FromColor.R)));
            int iGreen = Convert.ToInt32(((float)this.FromColor.G) + (fFraction * ((float)this.ToColor.G - this.FromColor.G)));
            int iBlue = Convert.ToInt32(((float)this.FromColor.B) + (fFraction * ((float)this.ToColor.B - this.FromColor.B)));

            // The result is fully opaque. Values outside the range extrapolate, and a channel
            // outside 0 to 255 makes FromArgb throw.
            return System.Drawing.Color.FromArgb(iRed, iGreen, iBlue);
        }
    }
}
