/*
 * Help entry flags with None at 0 and ten single-bit entries from 1 to 512, so any set of entries
 * combines into one int, all ten giving 1023.
 */
using System;

namespace Planet.Enums.View {
    [Flags]
    public enum HelpType {
        None                = 0,
        Wiki                = 1 << 0,
        Forum               = 1 << 1,
        Videos              = 1 << 2,
        WebSite             = 1 << 3,
        Updates             = 1 << 4,
        Facebook            = 1 << 5,
        Twitter             = 1 << 6,
        Support             = 1 << 7,
        Everyplay           = 1 << 8,
        ReportProblem       = 1 << 9
    }
}
