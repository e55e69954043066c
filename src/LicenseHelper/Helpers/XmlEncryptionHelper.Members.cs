using je96NnRXDFM06oxK2n;

namespace LicenseHelper.Helpers
{
    internal sealed partial class XmlEncryptionHelper
    {
        // The key and IV texts, from the same hidden lookups as o1aFHjXkCD9Jx15xeU's; the second
        // pair (search) is the managed one.
        private string faPvWYnsw1 = da8dlKupEfgP1XXOpJ.lHMSPqtidu(28418);
        private string f7NvpQy5Dy = da8dlKupEfgP1XXOpJ.lHMSPqtidu(28486);
        private string qKJv2JLaxe = da8dlKupEfgP1XXOpJ.lHMSPqtidu(28522);
        private string NqKvzMVl2k = da8dlKupEfgP1XXOpJ.lHMSPqtidu(28590);
    }
}
