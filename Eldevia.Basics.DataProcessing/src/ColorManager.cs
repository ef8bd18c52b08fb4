/*
 * Color helpers that lighten or darken a color by a signed fraction, and choose black or white
 * text for a background by its weighted brightness.
 */
using System.Drawing;
using Eldevia.Basics.DataTypes;

namespace Eldevia.Basics.DataProcessing
{
    public static class ColorManager
    {
        public static Color AdjustColorBrightness(this Color coBase, float fCorrection)
        {
            PropertyValidator.ValidatePropertySingle(nameof(fCorrection), fCorrection, -1, 1);

            float fRed = coBase.R;
            float fGreen = coBase.G;
            float fBlue = coBase.B;

            // Negative corrections scale each channel toward 0, e.g. -0.25 turns 200 into 150.
            // Positive corrections move each channel toward 255 by that share of the gap, e.g. 0.5
            // turns 100 into 177.5.
            if (fCorrection < 0)
            {
                //Darken
                fCorrection = 1 + fCorrection;

                fRed *= fCorrection;
                fGreen *= fCorrection;
                fBlue *= fCorrection;
            }
            else
            {
                //Lighten
                fRed = (255 - fRed) * fCorrection + fRed;
                fGreen = (255 - fGreen) * fCorrection + fGreen;
                fBlue = (255 - fBlue) * fCorrection + fBlue;
            }

            // The casts truncate, so 177.5 becomes 177, and the original alpha is kept.
            return Color.FromArgb(coBase.A, (int)fRed, (int)fGreen, (int)fBlue);
        }

        public static Color GetIdealTextColor(Color coBackground)
        {
            //https://stackoverflow.com/questions/1855884/determine-font-color-based-on-background-color
            int nThreshold = Convert.ToInt32(coBackground.R * 0.299 + coBackground.G * 0.587 + coBackground.B * 0.114);

            // Brightness of 127 or below picks white, e.g. pure blue weighs 255 * 0.114 = 29.07,
            // giving 29 and white text.
            if ((255 - nThreshold) >= 128)
                return Color.White;
            else
                return Color.Black;
        }
    }
}
