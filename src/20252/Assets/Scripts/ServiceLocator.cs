/*
 * Static registry of service objects keyed by type, shared process-wide; ResetServices clears
 * every entry.
 */
using System;
using System.Collections.Generic;

public static class ServiceLocator
{
    static readonly Dictionary<Type, object> s_Services = new Dictionary<Type, object>();


    public static void ResetServices()
    {
        s_Services.Clear();
    }
}
