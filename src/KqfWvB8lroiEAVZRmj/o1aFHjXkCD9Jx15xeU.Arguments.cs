/*
 * Parses a command-line argument array into a name-to-value table that callers read back through
 * the string indexer. Each argument is split by one regex into at most three pieces, and the
 * number of pieces decides what the argument does. One piece is a value for a waiting name, two
 * pieces give a new name, and three pieces give a name and its value together. A name waits in a
 * local between arguments until a value arrives or another name replaces it. The first value
 * stored for a name wins, and later repeats are dropped.
 */
namespace KqfWvB8lroiEAVZRmj {
    internal sealed partial class o1aFHjXkCD9Jx15xeU {
        internal sealed partial class Arguments {
            /// <summary>
            /// Maps each parameter name to its string value; the constructor fills it and the
            /// indexer reads it.
            /// </summary>
            private System.Collections.Hashtable parameters;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public Arguments(string[] args) {
                InitializeRuntime();
                ncUN90E08dXaq8tApdZ(this);
                parameters = new System.Collections.Hashtable();
                // Split with a limit of 3 yields one, two or three pieces: piece 1 is the name and
                // piece 2 the inline value, while piece 0 of a multi-piece result is never used.
                System.Text.RegularExpressions.Regex splitter = new System.Text.RegularExpressions.Regex(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(30522), System.Text.RegularExpressions.RegexOptions.Compiled);
                // Applied only to values, never to names, replacing its matches with a fixed
                // string before storage.
                System.Text.RegularExpressions.Regex remover = new System.Text.RegularExpressions.Regex(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(30554), System.Text.RegularExpressions.RegexOptions.Compiled);
                // Holds a name taken from a two-piece argument while it waits for its value in the
                // next argument.
                string parameter = null;
                foreach (string text in args) {
                    string[] parts = splitter.Split(text, 3);
                    switch (parts.Length) {
                    // A lone piece is a value: it is stored under the waiting name, or discarded
                    // if no name is waiting. E.g. a two-piece argument naming X followed by a
                    // one-piece argument v stores X with v after remover has run on v.
                    case 1:
                        if (parameter != null) {
                            if (!parameters.Contains(parameter)) {
                                parts[0] = remover.Replace(parts[0], je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(30592));
                                parameters.Add(parameter, parts[0]);
                            }
                            // Cleared even when the name was already present, so this value is
                            // consumed and not carried forward to a later name.
                            parameter = null;
                        }
                        break;
                    // A new name arrives; a previous name still waiting is recorded with the fixed
                    // default value, so it counts as present without an explicit value.
                    case 2:
                        if (parameter != null && !parameters.Contains(parameter)) {
                            parameters.Add(parameter, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(30600));
                        }
                        parameter = parts[1];
                        break;
                    // Name and value in one argument: any waiting name is flushed first, then this
                    // pair is stored at once and nothing is left waiting.
                    case 3:
                        if (parameter != null && !parameters.Contains(parameter)) {
                            parameters.Add(parameter, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(30600));
                        }
                        parameter = parts[1];
                        if (!parameters.Contains(parameter)) {
                            parts[2] = remover.Replace(parts[2], je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(30592));
                            parameters.Add(parameter, parts[2]);
                        }
                        parameter = null;
                        break;
                    }
                }
                // A name in the last argument never received a value, so it gets the same default
                // as any other name given without a value.
                if (parameter != null && !parameters.Contains(parameter)) {
                    parameters.Add(parameter, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(30600));
                }
            }
            public string this[string name] {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get {
                    // Hashtable indexing returns null for an absent key instead of throwing, so
                    // callers get null for parameters that never appeared.
                    return (string)parameters[name];
                }
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static void InitializeRuntime() {
                Dv6QZPGWSwEJ7pQ085.ajBZlrPRTyiWp69PQo.rNsYVLHzaekBJ();
            }
        }
    }
}
