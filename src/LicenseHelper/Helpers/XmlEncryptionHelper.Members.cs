using je96NnRXDFM06oxK2n;

namespace LicenseHelper.Helpers
{
    internal sealed partial class XmlEncryptionHelper
    {
        // The key and IV texts, from the same hidden lookups as o1aFHjXkCD9Jx15xeU's; the second
        // pair (search) is the managed one.
        private string keyText = da8dlKupEfgP1XXOpJ.lHMSPqtidu(28418);
        private string ivText = da8dlKupEfgP1XXOpJ.lHMSPqtidu(28486);
        private string managedKeyText = da8dlKupEfgP1XXOpJ.lHMSPqtidu(28522);
        private string managedIvText = da8dlKupEfgP1XXOpJ.lHMSPqtidu(28590);
    }
}
