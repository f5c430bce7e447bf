/*
 * Declares a callback that receives its data as a string-keyed dictionary.
 */
using System.Collections.Generic;

public delegate void BFCallback( Dictionary<string, object> data);
