using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using System.Windows.Forms;

namespace ZENLELIX.Forms
{
  /// <summary>
  /// Base form that remembers its bounds and window state and shows help on F1.
  /// </summary>
  public class ZenlelixForm : Form
  {
    public const string SIZE_INFO_NAME = "size_info";    
    
    /// <summary>
    /// Last bounds seen while the window state was Normal, so a maximized window still saves the
    /// size it returns to.
    /// </summary>
    private int origLeft;
    private int origTop;
    private int origWidth;
    private int origHeight;
    /// <summary>
    /// Keyword in help file. Can set this without calling ShowHelp().
    /// </summary>
    [System.ComponentModel.Browsable(true)]
    public virtual string HelpKeyword { get; set; }

    /// <summary>
    /// Keeps track of the last state set before the user minimized, so it can be restored even if minimizing is initiated from windows.
    /// </summary>
    private FormWindowState savedWindowState = FormWindowState.Normal;

    public ZenlelixForm()
    {
      HelpKeyword = "";
      this.SizeChanged += ZenlelixForm_SizeChanged;
      this.Move        += ZenlelixForm_Move;
      // HelpFilename is static, so only the first form constructed sets the default path beside
      // the executable.
      if (HelpFilename == null)
        HelpFilename = Path.ChangeExtension(Application.ExecutablePath, ".chm");
    }


    private void ZenlelixForm_Move(object sender, EventArgs e)
    {
      updateOriginalBounds();
    }

    private void ZenlelixForm_SizeChanged(object sender, EventArgs e)
    {
      updateOriginalBounds();

      //Keep track of the last non-minimimized state for restoring
      if (WindowState != FormWindowState.Minimized)
        savedWindowState = WindowState;
    }

    private void updateOriginalBounds()
    {
      // Moves and resizes while maximized or minimized are ignored so they cannot overwrite the
      // normal bounds.
      if (WindowState == FormWindowState.Normal)
      {
        origLeft   = this.Left;
        origTop    = this.Top;
        origWidth  = this.Width;
        origHeight = this.Height;
      }
    }
    /// <summary>
    /// Saves the position and size
    /// of the window and its
    /// window state.
    /// </summary>
    /// <param name="ParentElement">Adds the node to the given element</param>
    public void saveSizeInfo(XElement ParentElement)
    {
      // Any earlier size_info node is removed first so the parent never holds two copies.
      XElement e = ParentElement.Element(SIZE_INFO_NAME);
      if (e != null)
        e.Remove();

      ParentElement.Add(new XElement(SIZE_INFO_NAME,
        new XElement("left"  , origLeft),
        new XElement("top"   , origTop),
        new XElement("width" , origWidth),
        new XElement("height", origHeight),
        new XElement("window_state", (int)WindowState)
      ));
    }


    /// <summary>
    /// Restores the position and size of the window and its window state,
    /// but never restores it minimized.
    /// </summary>
    /// <param name="ParentElement">Loads the size info from the given element</param>
    public bool loadSizeInfo(XElement ParentElement)
    {
      // Throws if left, top, width or height is missing or not an integer; only window_state may
      // be absent.
      XElement e = ParentElement.Element(SIZE_INFO_NAME);
      if (e != null)
      {
        //Load the rest of the window size info
        this.SetBounds(
          int.Parse(e.Element("left").Value),
          int.Parse(e.Element("top").Value),
          int.Parse(e.Element("width").Value),
          int.Parse(e.Element("height").Value)
        );
        // Runs after SetBounds so saved bounds from a monitor that is no longer attached are
        // pulled back on screen.
        forceWindowOnMonitor();

        //Load the windowstate
        if (e.Element("window_state") != null)
        {
          FormWindowState state = (FormWindowState)(int.Parse(e.Element("window_state").Value));
          // A window saved while minimized reopens as Normal.
          if (state == FormWindowState.Minimized)
            state = FormWindowState.Normal;  //Don't launch minimized
          WindowState = state;
        }

        return true;
      }
      else
      {
        // With no saved info the current bounds are still clamped onto the screens.
        forceWindowOnMonitor();
        return false;
      }
    }
    /// <summary>
    /// Makes sure the whole form is visible by forcing it inside the total working area of the monitors
    /// </summary>
    private void forceWindowOnMonitor()
    {
      // Takes the bounding box of all working areas, e.g. screens at 0..1920 and 1920..3840 give
      // minX 0 and maxX 3840.
      int minX = Int32.MaxValue;
      int minY = Int32.MaxValue;
      int maxX = Int32.MinValue;
      int maxY = Int32.MinValue;
      foreach (Screen scr in System.Windows.Forms.Screen.AllScreens)
      {
        minX = Math.Min(scr.WorkingArea.Left  , minX);
        minY = Math.Min(scr.WorkingArea.Top   , minY);
        maxX = Math.Max(scr.WorkingArea.Right , maxX);
        maxY = Math.Max(scr.WorkingArea.Bottom, maxY);
      }

      // Bottom and right are clamped before top and left, so a form larger than the area ends with
      // its top-left corner visible.
      if (this.Top + this.Height > maxY) this.Top = maxY - this.Height;
      if (this.Top               < minY) this.Top = minY;

      if (this.Left + this.Width > maxX) this.Left = maxX - this.Width;
      if (this.Left              < minX) this.Left = minX;
    }
    //Allow hiding/showing on Minimize 
    //http://support.microsoft.com/kb/813021
    protected void hideClient()
    {
      this.Hide();
    }

    protected void showClient()
    {
      base.Show();      
    }

    protected void restoreClient()
    {
      base.Show();
      // Restores the last non-minimized state rather than always Normal.
      this.WindowState = savedWindowState;
      this.BringToFront();
      this.Activate();
    }

    /// <summary>
    /// Shows the help file topic for the current HelpKeyword.
    /// </summary>
    public virtual void ShowHelp()
    {
      ShowHelpKeyword(HelpKeyword);
    }

    public static string HelpFilename = null;

    public static void ShowHelpKeyword(string keyword)
    {
      Help.ShowHelp(null, HelpFilename, HelpNavigator.KeywordIndex, keyword);
    }
    public static void ShowHelpContextId(string contextId)
    {
      Help.ShowHelp(null, HelpFilename, HelpNavigator.TopicId, contextId);
    }

    /// <summary>
    /// Processes F1. If F1 is pressed, it will show help
    /// </summary>
    protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
    {
      // 0x100 is WM_KEYDOWN; other keys go on to the base handler, which runs menu shortcuts.
      if (msg.Msg == 0x100 && keyData == Keys.F1)
      {
        ShowHelp();
        return true;
      }
      return base.ProcessCmdKey(ref msg, keyData);
    }

    protected override void OnKeyDown(KeyEventArgs e)
    {
      base.OnKeyDown(e);
    }

  }
}
