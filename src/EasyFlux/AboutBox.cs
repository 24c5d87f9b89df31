using System.Reflection;
using System.Windows.Forms;

using ZENLELIX.Forms;

namespace EasyFlux
{
    /// <summary>
    /// Shows the product name and version.
    /// </summary>
    public partial class AboutBox : Form
    {
        public AboutBox()
        {
            InitializeComponent();
            AppInfo appInfo = new AppInfo();
            this.Text = "About " + appInfo.Product;
            labelProductName.Text = appInfo.Product;
            labelVersion.Text = "Version " + Assembly.GetExecutingAssembly().GetName().Version.ToString();
        }
    }
}
