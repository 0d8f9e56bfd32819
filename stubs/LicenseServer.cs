// Stand-in for TalsaTix's licence server, which can't be had here: it refuses every key.
namespace TalsaTix
{
    public static class LicenseServer
    {
        public static bool Activate(string product, string licenseKey) => false;
    }
}
