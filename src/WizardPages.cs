using System;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;

class WizardPages : TabControl {
    // Trick 1 -- enable drawing of tabs on a parent control
    [DllImport("uxtheme", ExactSpelling = true)]
    public static extern int DrawThemeParentBackground(IntPtr hWnd, IntPtr hdc, ref Rectangle pRect);

    /// <summary>
    /// WS_EX_COMPOSITED makes Windows paint this control and its children double-buffered, which
    /// cuts flicker when pages switch.
    /// </summary>
    protected override CreateParams CreateParams {
        get { CreateParams p = base.CreateParams;
              p.ExStyle |= 0x02000000;   // WS_EX_COMPOSITED
            return p; }
    }
    protected override void OnPaintBackground(PaintEventArgs e)
    {
        // The HDC must be released before the Graphics object is used again, so no drawing may go
        // between GetHdc and ReleaseHdc.
        IntPtr hdc = e.Graphics.GetHdc();
        Rectangle rc = this.ClientRectangle;
        DrawThemeParentBackground(this.Handle, hdc, ref rc);
        e.Graphics.ReleaseHdc(hdc);
    }
    // Trick 2 -- Hide the tab headers outside of design mode
    protected override void WndProc(ref Message m)
    {
        // Answering TCM_ADJUSTRECT without calling the base leaves the display rectangle at full
        // size, so no tab strip shows at run time; the designer still gets the tabs.
        if (m.Msg == 0x1328 && !this.DesignMode) m.Result = (IntPtr)1;   // TCM_ADJUSTRECT == 0x1328
        else base.WndProc(ref m);
    }
}
