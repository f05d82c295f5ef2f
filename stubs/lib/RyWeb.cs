// Stand-in for the outside library RyWeb: URL encoding (UTF-8) for form-encoded text.
using System;

namespace RyWeb
{
    public static class WebDecode
    {
        public static string UrlEncode(string text) => Uri.EscapeDataString(text ?? "");
    }
}
