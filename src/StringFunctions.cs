/*
 * Turns "r,g,b" text such as "255,128,0" into an opaque Color; parts beyond three are ignored.
 */
using System;
using System.Drawing;

namespace ZalleDor
{
    class StringFunctions
    {
        static public Color StringToColor(string rgb)
        {
            string[] parts = rgb.Split(',');
            return Color.FromArgb(Convert.ToInt32(parts[0]), Convert.ToInt32(parts[1]), Convert.ToInt32(parts[2]));
        }
    }
}
