/*
 * Holds one info entry for OpenInfo; sizeT needs a '%' separating its two displayed parts, and
 * size is shown in parentheses.
 */
using UnityEngine;

public struct Info
{
    public string sizeT;
    public string header, desc;
    public double size, exp;
    public Sprite icon;
    public Color headerC;

    public Info(double exp, string sizeT, string header, string desc, double size, Sprite icon, Color headerC)
    {
        this.sizeT = sizeT;
        this.header = header;
        this.headerC = headerC;
        this.desc = desc;
        this.size = size;
        this.icon = icon;
        this.exp = exp;
    }
}
