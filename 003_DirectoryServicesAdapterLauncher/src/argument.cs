using System;
using System.Collections.Specialized;
using System.Text.RegularExpressions;

namespace DirectoryServicesAdapter.Launcher
{
    /// <summary>
    /// Parses switches of the forms -x, --x and /x. A value can follow with = or :, or come as the
    /// next argument. Quotes around a value are removed, and lookups ignore case.
    /// </summary>
    internal class argument
    {
        /// <summary>
        /// StringDictionary stores keys in lower case, so "changePass" and "changepass" match the
        /// same switch.
        /// </summary>
        private StringDictionary Parameters;

        public argument(string[] Args)
        {
            //Create new Parameter list
            Parameters = new StringDictionary();
            // The = and : separators are also split inside values. Split is capped at 3 parts, so
            // in "/hd=c:\x" the value becomes "c:\x" whole; a separate value is never split.
            Regex regexSplitter = new Regex(@"^-{1,2}|^/|=|:", RegexOptions.IgnoreCase | RegexOptions.Compiled);
            Regex regexQuoteTrimmer = new Regex(@"^['""]?(.*?)['""]?$", RegexOptions.IgnoreCase | RegexOptions.Compiled);

            string Parameter = null;
            string[] Splits;

            //Split arguments
            foreach (string Arg in Args)
            {
                // Results of the split: 1 part is a bare value, 2 parts a flag alone, and 3 parts
                // a flag with an inline value. Element 0 is empty when a flag prefix was present.
                Splits = regexSplitter.Split(Arg, 3);
                // An argument without a flag prefix is a value, kept whole even when it holds = or :
                if (Splits[0].Length > 0)
                {
                    Splits = new string[] { Arg };
                }
                switch (Splits.Length)
                {
                    //Found a value without a parameter flag?
                    case 1:
                        if (Parameter != null)
                        {
                            // The first value for a key wins. Later repeats of the same flag are
                            // dropped without notice.
                            if (!Parameters.ContainsKey(Parameter))
                            {
                                Splits[0] = regexQuoteTrimmer.Replace(Splits[0], "$1");
                                Parameters.Add(Parameter, Splits[0]);
                            }
                            Parameter = null;
                        }
                        //If we have arguments leading without params, Then we don't want them.
                        break;

                    //Found just a parameter flag
                    case 2:
                        //Parameter not closed but new Parameter found - close previous off
                        if (Parameter != null && !Parameters.ContainsKey(Parameter))
                        {
                            // A flag followed directly by another flag becomes the value "true".
                            // This is how command flags such as /new are set.
                            Parameters.Add(Parameter, "true");
                        }

                        Parameter = Splits[1];
                        break;

                    //Found a parameter flag with a value
                    case 3:
                        //Deal with a new parameter switch but previous one passed no value
                        if (Parameter != null)
                        {
                            if (!Parameters.ContainsKey(Parameter))
                            {
                                Parameters.Add(Parameter, "true");
                            }
                        }

                        Parameter = Splits[1];

                        // Remove possible enclosing characters (",')
                        if (!Parameters.ContainsKey(Parameter))
                        {
                            Splits[2] = regexQuoteTrimmer.Replace(Splits[2], "$1");
                            Parameters.Add(Parameter, Splits[2]);
                        }

                        Parameter = null;
                        break;
                }
            }
            // In case a parameter flag is found without a value, set the value to "true"
            if (Parameter != null)
            {
                if (!Parameters.ContainsKey(Parameter))
                    Parameters.Add(Parameter, "true");
            }
        }

        // Retrieve a parameter value if it exists
        public string this[string Param]
        {
            get
            {
                return (Parameters[Param]);
            }
        }
    }
}
