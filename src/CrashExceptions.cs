/*
 * Defines a small exception hierarchy rooted at CrashException. CrashException adds a Reported
 * flag that callers can set once the exception has been handled or sent. The four subclasses add
 * no members and only pass their message to the base.
 */
using System;

public class CrashException: Exception {

    public CrashException()
    {
    }

    public CrashException(string message)
        : base(message)
    {
    }

    #region Getters / Setters

    /// <summary>
    /// Starts false, and nothing here sets it, so it stays false until a caller assigns Reported.
    /// </summary>
    private bool reported = false;

    public bool Reported
    {
        get { return reported; }
        set { reported = value; }
    }
    #endregion
}

public class HttpException: CrashException {
    public HttpException()
    {
    }

    public HttpException(string message)
        : base(message)
    {
    }
}

public class QuitCauseException: CrashException {
    public QuitCauseException()
    {
    }

    public QuitCauseException(string message)
        : base(message)
    {
    }
}

public class BranchException: CrashException {
    public BranchException()
    {
    }

    public BranchException(string message)
        : base(message)
    {
    }
}

public class FbLoginException: CrashException {
    public FbLoginException()
    {
    }

    public FbLoginException(string message)
        : base(message)
    {
    }
}
