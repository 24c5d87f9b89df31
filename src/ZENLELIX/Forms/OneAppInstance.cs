/*
 * Keeps the application to one running copy with a global named mutex keyed on the application
 * title. NewInstance registers a window message under that title, then tries to create and own the
 * mutex. If another copy already holds it, the message is broadcast so that copy's main form
 * restores itself, and false is returned.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.Runtime.InteropServices;

namespace ZENLELIX.Forms
{
  public static class OneAppInstance
  {
    //Global windows message to send when a new instance of the application is launched

    public static uint OneInstanceMessageID = 0;

    /// <summary>
    /// Kept in a static field so the owned mutex stays referenced for the process lifetime.
    /// </summary>
    public static Mutex mutex;

    private const int BSM_APPLICATIONS = 0x00000008;
    private const int BSF_IGNORECURRENTTASK = 0x00000002;
    private const int BSF_POSTMESSAGE = 0x00000010; //Post the message

    [DllImport("USER32.DLL", EntryPoint = "BroadcastSystemMessageA", ExactSpelling = true, CharSet = CharSet.Unicode, SetLastError = true)]
    public static extern int BroadcastSystemMessage
      (
          int dwFlags,
          ref int pdwRecipients,
          uint uiMessage,
          int wParam,
          int lParam
      );

    [DllImport("USER32.DLL")]
    public static extern uint RegisterWindowMessage(string lpString);

    public static bool NewInstance()
    {
      bool mutexCreated = false;

      AppInfo appInfo = new AppInfo();

      //Register message for notifying when a second instance is launched.
      OneInstanceMessageID = OneAppInstance.RegisterWindowMessage(appInfo.Title);


      // The Global\ prefix makes the name machine-wide, so copies in other sessions also collide.
      string mutexName = @"Global\" + appInfo.Title;

      try
      {
        //Create the mutex
        mutex = new Mutex(true, mutexName, out mutexCreated);
      }
      catch (Exception)
      {
        MessageBox.Show(
          "Unable to launch " + appInfo.Title + ".  It may be already open by another user.", "Unable to launch", MessageBoxButtons.OK, MessageBoxIcon.Information);
        return false;
      }
      // Another copy owns the name, so post the message to applications, skipping this process.
      if (!mutexCreated)
      {
        int recipients = BSM_APPLICATIONS;
        int flags = 0;
        flags |= BSF_IGNORECURRENTTASK;
        flags |= BSF_POSTMESSAGE;
        OneAppInstance.BroadcastSystemMessage(flags, ref recipients, OneAppInstance.OneInstanceMessageID, 0, 0);
      }
      return mutexCreated;
    }
  }
}
