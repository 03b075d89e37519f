/*
 * Builds the per-user application data folder named after the product, and its js subfolder,
 * computing the base path once when the class first initializes.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace PriveTor.App.WebPageClipper.Define
{
  public static class EnvInfoEntity
  {
    private static string _dataDir = Path.Combine(
      System.Environment.GetFolderPath(
        System.Environment.SpecialFolder.ApplicationData),
      Application.ProductName);

    public static string DataDirectory
    {
      get
      {
        return _dataDir;
      }
    }

    public static string JavaScriptDirectory
    {
      get
      {
        return Path.Combine(_dataDir, "js");
      }
    }

  }
}
