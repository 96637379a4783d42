/*
 * Holds one process-wide dictionary of named objects. Every caller of Instance gets the same
 * dictionary, because the private constructor stops any other copy being made.
 */
using System;
using System.Collections.Generic;

namespace Anywhere_Zenritro_for_Outlook
{
    public class GlobalSession : Dictionary<String, Object>
    {
        private static GlobalSession instance = new GlobalSession();

        private GlobalSession()
        {
        }

        public static GlobalSession Instance
        {
            get
            {
                return instance;
            }
        }
    }
}
