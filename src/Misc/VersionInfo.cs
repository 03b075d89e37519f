/*
 * Holds a version string, an optional update date and a comment.
 */
using System;

namespace PriveTor.App.WebPageClipper.Misc
{
  public class VersionInfo
  {
    public string Version { get; set; }
    public DateTime? UpdateDate { get; set; }
    public string Comment { get; set; }
  }
}
