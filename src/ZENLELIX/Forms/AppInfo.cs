using System;
using System.IO;
using System.Reflection;

namespace ZENLELIX.Forms
{
  /// <summary>
  /// Names of this application, read from the assembly attributes, and its per-user work folder.
  /// </summary>
  public class AppInfo
  {
    public string Title { get; private set; }
    public string Product { get; private set; }

    public AppInfo()
    {
      Assembly assembly = Assembly.GetExecutingAssembly();
      Title = ((AssemblyTitleAttribute)Attribute.GetCustomAttribute(assembly, typeof(AssemblyTitleAttribute))).Title;
      Product = ((AssemblyProductAttribute)Attribute.GetCustomAttribute(assembly, typeof(AssemblyProductAttribute))).Product;
    }

    /// <summary>
    /// Folder named after Product in the user's application data, created when missing; ends with
    /// a separator.
    /// </summary>
    public string WorkDir
    {
      get
      {
        string dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), Product);
        Directory.CreateDirectory(dir);
        return ZENLELIX.Tools.VCL.IncludeTrailingPathDelimiter(dir);
      }
    }
  }
}
