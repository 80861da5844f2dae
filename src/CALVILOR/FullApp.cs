/*
 * Groups one application's pages under its process name, which is also its display text; the app
 * named "Default" supplies a device's start page.
 */
using System;
using System.Collections.Generic;

namespace BRADEVAN
{
    [Serializable]
    public class FullApp
    {
        public string ProcessName { get; set; }
        public string ProcessTitle { get; set; }

        public List<FullPage> Pages { get; set; }

        public override string ToString()
        {
            return ProcessName;
        }
    }
}
