/*
 * Numbers the application's pages from one to nine; no page uses zero.
 */
using System.Windows.Forms;

namespace EasyFlux
{
  public enum Pages
  {
    projectPage = 1,
    filesPage   = 2,
    SiteInformationPage = 3,
    inputScreenPage = 4,
    correctionsPage1 = 5,
    correctionsPage2 = 6,
    outputsPage = 7,
    consolePage = 8,
    epoutPage = 9
  };

}
