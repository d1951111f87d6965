/*
 * Holds five language keys as string constants, each shaped as "lang-" followed by a short code.
 */
using System;

namespace VALVAFEN.Common
{
    public class Language
    {
        public const String CN = "lang-zh";

        public const String EN = "lang-en";

        public const String Sp = "lang-sp";

        public const String Pu = "lang-pu";

        public const String Fr = "lang-fr";
    }
}
