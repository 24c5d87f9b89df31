using System.Windows.Forms;

namespace ZENLELIX.Forms
{
  public class ZenlelixMainForm : ZenlelixForm
  {
    //Restores the client from minimized when another instance of the application is launched.

    protected override void DefWndProc(ref Message m)
    {
      // Handles the registered message sent by a second instance; every other message goes to the
      // base handler.
      if (m.Msg == (int)OneAppInstance.OneInstanceMessageID)
        restoreClient();
      else
        base.DefWndProc(ref m);
    }
  }
}
