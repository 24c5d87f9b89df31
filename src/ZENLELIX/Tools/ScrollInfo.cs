/*
 * Mirrors the Win32 SCROLLINFO field order as seven consecutive integers.
 */
using ZENLELIX.Tools;

namespace ZENLELIX.Tools
{
  public struct ScrollInfo
  {
    public int cbSize;
    public int fMask;
    public int nMin;
    public int nMax;
    public int nPage;
    public int nPos;
    public int nTrackPos;
  }
}
