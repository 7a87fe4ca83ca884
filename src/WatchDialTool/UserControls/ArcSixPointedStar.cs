/*
 * Defines ArcStyle, four shape choices (arc corner, half round, right-angle trapezoid, circle)
 * numbered from 1, so 0 matches no named member.
 */
using System.Windows.Forms;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Diagnostics.CodeAnalysis;

namespace WatchDialTool.UserControls
{
    public enum ArcStyle
    {
        ///<summary>圆弧</summary>
        Rounded_Corner = 1,
        ///<summary>半圆</summary>
        Half_Round = 2,
        ///<summary>直角梯形</summary>
        Right_Angle = 3,
        ///<summary>圆形</summary>
        Round = 4
    }
}
