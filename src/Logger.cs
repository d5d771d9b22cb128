/*
 * Wraps Unity logging in methods marked Conditional, so calls to each are compiled away unless the
 * matching symbol is defined. LogCritical also forwards the exception to Crashlytics through
 * LogCrash.
 */
using UnityEngine;
using System.Diagnostics;
using System;
using Debug = UnityEngine.Debug;
using Fabric;
using Fabric.Crashlytics;


public class Logger
{

    [Conditional("PRINT_TRACE")]
    public static void Trace(string msg) {
        Debug.Log(msg);
    }

    [Conditional("PRINT_LOG")]
    public static void Log(string msg) {
        Debug.Log(msg);
    }

    [Conditional("PRINT_INFO")]
    public static void Info(string msg) {
        Debug.Log(msg);
    }

    [Conditional("PRINT_ERRORS")]
    public static void LogError(Exception e)
    {
        Debug.LogError(e);
    }

    [Conditional("PRINT_ERRORS")]
    public static void LogError(string msg)
    {
        Debug.LogError(msg);
    }

    /// <summary>
    /// Because of Conditional, the Crashlytics report is also dropped when PRINT_CRITICAL is
    /// undefined, even though LogCrash itself is not conditional.
    /// </summary>
    [Conditional("PRINT_CRITICAL")]
    public static void LogCritical(string name, string reason, Exception e)
    {
        Debug.LogError(e);
        LogCrash(name, reason, e);
        
    }

    static void LogCrash(string name, string reason, Exception e)
    {
        // A null exception is still printed by LogCritical but not recorded, since reading
        // StackTrace would throw.
        if (e != null) {
            Crashlytics.RecordCustomException(name, reason, e.StackTrace);
        }
    }
}
