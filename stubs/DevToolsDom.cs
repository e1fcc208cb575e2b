// Stand-in for the namespace of the WebView2 DevTools DOM package, which no package registry here serves:
// FrmLocantoClSetting imports it and uses nothing from it, so it only has to exist.
namespace Microsoft.Web.WebView2.DevTools.Dom
{
    internal static class DevToolsDom
    {
    }
}
