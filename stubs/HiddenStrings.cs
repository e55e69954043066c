// Stand-in for the hidden-string runtime that the product's build tool adds to each assembly.
// It decodes nothing and holds no text: a lookup returns a placeholder made from the id.
using System.Security.Cryptography;

namespace je96NnRXDFM06oxK2n
{
    public static class da8dlKupEfgP1XXOpJ
    {
        /// <summary>Placeholder for the hidden string with this id, e.g. "#8106".</summary>
        public static string lHMSPqtidu(int id)
        {
            return "#" + id;
        }

        /// <summary>The runtime's digest (16 bytes).</summary>
        public static byte[] anDS4iPju8(byte[] data)
        {
            using (var md5 = MD5.Create())
                return md5.ComputeHash(data);
        }

        /// <summary>The runtime's cipher.</summary>
        public static SymmetricAlgorithm W0PScvuCEP()
        {
            return Rijndael.Create();
        }
    }
}

namespace Dv6QZPGWSwEJ7pQ085
{
    public static class ajBZlrPRTyiWp69PQo
    {
        /// <summary>The runtime's start hook; nothing to start here.</summary>
        public static void rNsYVLHzaekBJ()
        {
        }
    }
}
