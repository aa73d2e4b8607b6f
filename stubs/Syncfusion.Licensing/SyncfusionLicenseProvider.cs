// Plain stand-in for Syncfusion.Licensing, written for this project: the UI library's own licence
// call, which the program makes once at start. No Syncfusion control is used, so there is nothing to
// unlock; the call takes the key and does nothing with it.
namespace Syncfusion.Licensing
{
    public static class SyncfusionLicenseProvider
    {
        public static void RegisterLicense(string licenseKey)
        {
        }
    }
}
