/*
 * Declares a callback delegate that takes a single non-generic Hashtable.
 */
using System.Collections;

public delegate void DelegatePesponse(Hashtable ht2);
