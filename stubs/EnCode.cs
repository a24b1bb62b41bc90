// Stand-in for the RALBETOR library's EnCode class, which is not available here. Its decoder is
// not part of this build: the owner forbids one, so every call refuses.
using System;

namespace RALBETOR
{
    public static class EnCode
    {
        public static string DeCodeToString(string text, string key)
        {
            throw new NotSupportedException("The RALBETOR decoder is not part of this build.");
        }
    }
}
