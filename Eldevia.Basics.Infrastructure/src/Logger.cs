using Eldevia.Basics.DataProcessing;
using System;
using System.Data.Common;
using System.Diagnostics;
using System.IO;

namespace Eldevia.Basics.Infrastructure
{
    /// <summary>
    /// Implementation of an instance necessary to support logging functionality.
    /// </summary>
    public class Logger : IDisposable
    {
        /// <summary>
        /// Constructor. Use this if you need to control the lifetime of the log. Don't forget
        /// to <see cref="Dispose()"/> of this logger when you're done with it or you may lose
        /// some information.
        /// </summary>
        /// <param name="lop">
        /// The options for this logging instance.
        /// </param>
        public Logger(LoggingOptions lop)
        {
            Options = lop;
            NestingLevel = 0;
            m_idgen = new IdGenerator();
            // The prefix must be non-null before the first LogMessage, which prepends it to the
            // details; level 0 gives no spaces.
            m_strNestingPrefix = string.Empty;
            GrabNestingPrefix();
            // Debugger state is read once here; attaching or detaching later does not change
            // whether lines are echoed to Trace.
            m_bIsDebuggerAttached = Debugger.IsAttached;

            // The file must be open before LogStartUp, because LogMessage writes to m_sw without
            // checking it. The file is opened even when Enable is false, so LogFileName must
            // always be a usable path.
            OpenLogFile();
            LogStartUp();
        }

        /// <summary>
        /// Logs the shut down and closes the log file. Use it
        /// for final clean-up.
        /// </summary>
        public void Dispose()
        {
            // Repeated Dispose calls are ignored, so the shut-down line is written once and the
            // writer is not disposed twice.
            if (m_bIsDisposed)
                return;

            // The shut-down line is logged while the writer is still open; swapping these two
            // calls would write to a disposed writer.
            LogShutDown();
            CloseLogFile();
            m_bIsDisposed = true;
        }

        /// <summary>
        /// The options this logger was created with
        /// </summary>
        public LoggingOptions Options { get; }

        /// <summary>
        /// Indent level for nested actions.
        /// </summary>
        /// <remarks>
        /// Each nesting level is represented with four spaces, up to 31 (which is the constant
        /// <see cref="ks_iMaxNestingLevel"/>). If you're using more than 30 nesting levels, you
        /// may want to rethink what you are doing. This is designed just to see what is going on,
        /// so a nesting level greater than 30 is actually rather unlikely.
        /// </remarks>
        public int NestingLevel { get; private set; }

        /// <summary>
        /// Increases the <see cref="NestingLevel"/>.
        /// </summary>
        /// <remarks>
        /// This is useful if you are processing something and you want to log that you are doing something with another object.
        /// Long story short, it allows you to nest log messages so you can keep track of what is happening.
        /// </remarks>
        public void IncreaseNestingLevel()
        {
            // Calls at the cap are not counted. For example, at 31, an Increase is ignored and the
            // matching Decrease leaves the level at 30, one below where it began.
            if (NestingLevel == ks_iMaxNestingLevel)
                return;

            ++NestingLevel;
            GrabNestingPrefix();
        }

        /// <summary>
        /// Decreases the <see cref="NestingLevel"/>.
        /// </summary>
        public void DecreaseNestingLevel()
        {
            // Decreasing at 0 is ignored, so the level never goes negative and PadLeft never gets
            // a negative width.
            if (NestingLevel == 0)
                return;

            --NestingLevel;
            GrabNestingPrefix();
        }

        /// <summary>
        /// Appends to the log an entry recording whatever was done, but only if the
        /// logger has not been disabled.
        /// </summary>
        /// <param name="strContext">This is the name of the context in which something is happening.
        /// E.g. you are activating an object from a store, so the context might be <b>"Store"</b>.
        /// <p>Nesting level and logging levels allow you to control how much or how little you log.
        /// </p>
        /// <p>The context is the name of the type or scope that the action will take.</p>
        /// </param>
        /// <param name="strAction">This is the name of the action being taken, e.g. <b>"Activate"</b> 
        /// </param>
        /// <param name="strTarget">This is the name of what the action is acting upon, e.g. 
        /// <b>"Box-0x80202"</b> (which may be the ID of some entity).</param>
        /// <param name="strSessionId">This is the identifier of the session that the context is
        /// involved in, e.g. <b>"Session @ 2019-05-23T23:00:00.0000Z"</b></param>
        /// <param name="funcGetDetails">A way to obtain additional details about what is being done. A function is necessary since it could 
        /// be a costly operation (thus slowing us down) and obtaining the additional details
        /// is only done if the log will honor the message.</param>
        /// <param name="iRefersTo">If this log message refers to another log message, you
        /// can refer to it by providing its ID.</param>
        /// <returns>
        /// The ID of the message that was logged, or 0 if the message was not logged.
        /// </returns>
        public int MayLogMessageRequest(string strContext, string strAction, string strTarget = @"", string strSessionId = @"",
            Func<string> funcGetDetails = null, int? iRefersTo = null)
        {
            //
            // Is it within our logging level? If so, log it.
            //
            if (!MustLog(LoggingLevel.Trace))
                return 0;
            // Requests are gated at the Trace level and written with an empty tag.
            return LogMessage(strContext, strAction, LogMessageType.Request, strTarget, string.Empty, strSessionId, funcGetDetails, iRefersTo);
        }

        /// <summary>
        /// Appends to the log an entry recording whatever was done, but only if the
        /// logger has not been disabled.
        /// </summary>
        /// <param name="strContext">This is the name of the context in which something is happening.
        /// E.g. you are activating an object from a store, so the context might be <b>"Store"</b>.
        /// <p>Nesting level and logging levels allow you to control how much or how little you log.
        /// </p>
        /// <p>The context is the name of the type or scope that the action will take.</p>
        /// </param>
        /// <param name="strAction">This is the name of the action being taken, e.g. <b>"Activate"</b></param>
        /// <param name="strTarget">This is the name of what the action is acting upon, e.g. 
        /// <b>"Box-0x80202"</b> (which may be the ID of some entity).</param>
        /// <param name="strSessionId">This is the identifier of the session that the context is
        /// involved in, e.g. <b>"Session @ 2019-05-23T23:00:00.0000Z"</b></param>
        /// <param name="funcGetDetails">A way to obtain additional details about what is being done. A function is necessary since it could 
        /// be a costly operation (thus slowing us down) and obtaining the additional details
        /// is only done if the log will honor the message.</param>
        /// <param name="iRefersTo">If this log message refers to another log message, you
        /// can refer to it by providing its ID.</param>
        /// <returns>
        /// The ID of the message that was logged, or 0 if the message was not logged.
        /// </returns>
        public int MayLogMessageInformation(string strContext, string strAction, string strTarget = @"", string strSessionId = @"",
            Func<string> funcGetDetails = null, int? iRefersTo = null)
        {
            //
            // Is it within our logging level? If so, log it.
            //
            if (!MustLog(LoggingLevel.Trace))
                return 0;
            // Information messages use the same Trace threshold as requests; among the fixed-level
            // variants, only Success uses the Information threshold.
            return LogMessage(strContext, strAction, LogMessageType.Information, strTarget, string.Empty, strSessionId, funcGetDetails, iRefersTo);
        }

        /// <summary>
        /// Appends to the log an entry recording whatever was done, but only if the
        /// logger has not been disabled.
        /// </summary>
        /// <param name="strContext">This is the name of the context in which something is happening.
        /// E.g. you are activating an object from a store, so the context might be <b>"Store"</b>.
        /// <p>Nesting level and logging levels allow you to control how much or how little you log.
        /// </p>
        /// <p>The context is the name of the type or scope that the action will take.</p>
        /// </param>
        /// <param name="strAction">This is the name of the action being taken, e.g. <b>"Activate"</b></param>
        /// <param name="strTarget">This is the name of what the action is acting upon, e.g. 
        /// <b>"Box-0x80202"</b> (which may be the ID of some entity).</param>
        /// <param name="strSessionId">This is the identifier of the session that the context is
        /// involved in, e.g. <b>"Session @ 2019-05-23T23:00:00.0000Z"</b></param>
        /// <param name="funcGetDetails">A way to obtain additional details about what is being done. A function is necessary since it could 
        /// be a costly operation (thus slowing us down) and obtaining the additional details
        /// is only done if the log will honor the message.</param>
        /// <param name="iRefersTo">If this log message refers to another log message, you
        /// can refer to it by providing its ID.</param>
        /// <returns>
        /// The ID of the message that was logged, or 0 if the message was not logged.
        /// </returns>
        public int MayLogMessageSuccess(string strContext, string strAction, string strTarget = @"", string strSessionId = @"", 
            Func<string> funcGetDetails = null, int? iRefersTo = null)
        {
            //
            // Is it within our logging level? If so, log it.
            //
            if (!MustLog(LoggingLevel.Information))
                return 0;
            // Success messages are dropped when the configured level is above Information.
            return LogMessage(strContext, strAction, LogMessageType.Success, strTarget, string.Empty, strSessionId, funcGetDetails, iRefersTo);
        }

        /// <summary>
        /// Appends to the log an entry recording whatever was done, but only if the
        /// logger has not been disabled.
        /// </summary>
        /// <param name="strContext">This is the name of the context in which something is happening.
        /// E.g. you are activating an object from a store, so the context might be <b>"Store"</b>.
        /// <p>Nesting level and logging levels allow you to control how much or how little you log.
        /// </p>
        /// <p>The context is the name of the type or scope that the action will take.</p>
        /// </param>
        /// <param name="strAction">This is the name of the action being taken, e.g. <b>"Activate"</b>.</param>
        /// <param name="strReason">This is the reason for the failure.</param>
        /// <param name="strTarget">This is the name of what the action is acting upon, e.g. 
        /// <b>"Box-0x80202"</b> (which may be the ID of some entity).</param>
        /// <param name="strSessionId">This is the identifier of the session that the context is
        /// involved in, e.g. <b>"Session @ 2019-05-23T23:00:00.0000Z"</b></param>
        /// <param name="funcGetDetails">A way to obtain additional details about what is being done. A function is necessary since it could 
        /// be a costly operation (thus slowing us down) and obtaining the additional details
        /// is only done if the log will honor the message.</param>
        /// <param name="iRefersTo">If this log message refers to another log message, you
        /// can refer to it by providing its ID.</param>
        /// <returns>
        /// The ID of the message that was logged, or 0 if the message was not logged.
        /// </returns>
        public int MayLogMessageFailure(string strContext, string strAction, string strReason, string strTarget = @"", 
            string strSessionId = @"", Func<string> funcGetDetails = null, int? iRefersTo = null)
        {
            //
            // Is it within our logging level? If so, log it.
            //
            if (!MustLog(LoggingLevel.Trace))
                return 0;

            // Without caller details, the reason alone is logged in brackets; reason "timeout"
            // gives "(timeout)".
            if (funcGetDetails == null)
                funcGetDetails = () => { return @"(" + strReason + @")"; };
            else
            {
                // The caller's delegate is copied into a local first; capturing funcGetDetails
                // itself would make the new lambda call itself and recurse until the stack
                // overflows. With details "id 7" and reason "timeout" the text becomes "id 7
                // (timeout)".
                var funcGetDetailsOrig = funcGetDetails;
                funcGetDetails = () =>
                {
                    return funcGetDetailsOrig() + @" (" + strReason + @")";
                };
            }
            // The reason reaches the log only through the details column; the tag column stays
            // empty.
            return LogMessage(strContext, strAction, LogMessageType.Failure, strTarget, string.Empty, strSessionId, funcGetDetails, iRefersTo);
        }

        /// <summary>
        /// Appends to the log an entry recording whatever was done, but only if the
        /// logger has not been disabled.
        /// </summary>
        /// <param name="strContext">This is the name of the context in which something is happening.
        /// E.g. you are activating an object from a store, so the context might be <b>"Store"</b>.
        /// <p>Nesting level and logging levels allow you to control how much or how little you log.
        /// </p>
        /// <p>The context is the name of the type or scope that the action will take.</p>
        /// </param>
        /// <param name="strAction">This is the name of the action being taken, e.g. <b>"Activate"</b></param>
        /// <param name="ex">The exception that prompted this log message.</param>
        /// <param name="strTarget">This is the name of what the action is acting upon, e.g. 
        /// <b>"Box-0x80202"</b> (which may be the ID of some entity).</param>
        /// <param name="strSessionId">This is the identifier of the session that the context is
        /// involved in, e.g. <b>"Session @ 2019-05-23T23:00:00.0000Z"</b></param>
        /// <param name="funcGetDetails">A way to obtain additional details about what is being done. A function is necessary since it could 
        /// be a costly operation (thus slowing us down) and obtaining the additional details
        /// is only done if the log will honor the message.</param>
        /// <param name="iRefersTo">If this log message refers to another log message, you
        /// can refer to it by providing its ID.</param>
        /// <returns>
        /// The ID of the message that was logged, or 0 if the message was not logged.
        /// </returns>
        public int MayLogMessageException(string strContext, string strAction, Exception ex, string strTarget = @"",
            string strSessionId = @"", Func<string> funcGetDetails = null, int? iRefersTo = null)
        {
            //
            // Is it within our logging level? If so, log it.
            //
            if (!MustLog(LoggingLevel.Errors))
                return 0;

            // The exception text is built only inside the delegate, so UnwrapExceptionInfo runs
            // only for messages that pass the level check.
            if (funcGetDetails == null)
                funcGetDetails = () => { return ex.UnwrapExceptionInfo(true, @" / "); };
            else
            {
                // Copied into a local for the same reason as in MayLogMessageFailure; the caller's
                // details come first, then " - ", then the exception text.
                var funcGetDetailsOrig = funcGetDetails;
                funcGetDetails = () =>
                {
                    return funcGetDetailsOrig() + @" - " + ex.UnwrapExceptionInfo(true, @" / ");
                };
            }
            // Exceptions are recorded with the Failure type, so their type column matches lines
            // from MayLogMessageFailure.
            return LogMessage(strContext, strAction, LogMessageType.Failure, strTarget, string.Empty, strSessionId, funcGetDetails, iRefersTo);
        }

        /// <summary>
        /// Appends to the log an entry recording whatever was done, but only if the
        /// logger has not been disabled.
        /// </summary>
        /// <param name="strContext">This is the name of the context in which something is happening.
        /// E.g. you are activating an object from a store, so the context might be <b>"Store"</b>.
        /// <p>Nesting level and logging levels allow you to control how much or how little you log.
        /// </p>
        /// <p>The context is the name of the type or scope that the action will take.</p>
        /// </param>
        /// <param name="strAction">This is the name of the action being taken, e.g. <b>"Activate"</b></param>
        /// <param name="lmt">What is the type of the message</param>
        /// <param name="ll">The type of the message (which is related to its importance when it comes to logging)</param>
        /// <param name="strTarget">This is the name of what the action is acting upon, e.g. 
        /// <b>"Box-0x80202"</b> (which may be the ID of some entity).</param>
        /// <param name="strSessionId">This is the identifier of the session that the context is
        /// involved in, e.g. <b>"Session @ 2019-05-23T23:00:00.0000Z"</b></param>
        /// <param name="funcGetDetails">A way to obtain additional details about what is being done. A function is necessary since it could 
        /// be a costly operation (thus slowing us down) and obtaining the additional details
        /// is only done if the log will honor the message.</param>
        /// <param name="iRefersTo">If this log message refers to another log message, you
        /// can refer to it by providing its ID.</param>
        /// <returns>
        /// The ID of the message that was logged, or 0 if the message was not logged.
        /// </returns>
        public int MayLogMessage(string strContext, string strAction, LogMessageType lmt, LoggingLevel ll, string strTarget = @"",
            string strSessionId = @"", Func<string> funcGetDetails = null, int? iRefersTo = null)
        {
            //
            // Is it within our logging level? If so, log it.
            //
            if (!MustLog(ll))
                return 0;
            // The type and the level are chosen separately; only the level decides whether the
            // line is written.
            return LogMessage(strContext, strAction, lmt, strTarget, string.Empty, strSessionId, funcGetDetails, iRefersTo);
        }

        /// <summary>
        /// Appends to the log an entry recording whatever was done, but only if the
        /// logger has not been disabled.
        /// </summary>
        /// <param name="strTag">This is a tag for this log operation. The logging options includes
        /// a list of tags that it will log.</param>
        /// <param name="strContext">This is the name of the context in which something is happening.
        /// E.g. you are activating an object from a store, so the context might be <b>"Store"</b>.
        /// <p>Nesting level and logging levels allow you to control how much or how little you log.
        /// </p>
        /// <p>The context is the name of the type or scope that the action will take.</p>
        /// </param>
        /// <param name="strAction">This is the name of the action being taken, e.g. <b>"Activate"</b></param>
        /// <param name="strTarget">This is the name of what the action is acting upon, e.g. 
        /// <b>"Box-0x80202"</b> (which may be the ID of some entity).</param>
        /// <param name="strSessionId">This is the identifier of the session that the context is
        /// involved in, e.g. <b>"Session @ 2019-05-23T23:00:00.0000Z"</b></param>
        /// <param name="funcGetDetails">A way to obtain additional details about what is being done. A function is necessary since it could 
        /// be a costly operation (thus slowing us down) and obtaining the additional details
        /// is only done if the log will honor the message.</param>
        /// <param name="iRefersTo">If this log message refers to another log message, you
        /// can refer to it by providing its ID.</param>
        /// <returns>
        /// The ID of the message that was logged, or 0 if the message was not logged.
        /// </returns>
        public int MayLogTaggedMessageRequest(string strTag, string strContext, string strAction, string strTarget = @"",
            string strSessionId = @"", Func<string> funcGetDetails = null, int? iRefersTo = null)
        {
            //
            // Is it within our logging level and tags? If so, log it.
            //
            if (!MustLog(strTag, LoggingLevel.Trace))
                return 0;
            // Unlike the untagged variants, the tag fills its own column and must also be present
            // in Options.Tags.
            return LogMessage(strContext, strAction, LogMessageType.Request, strTarget, strTag, strSessionId, funcGetDetails, iRefersTo);
        }

        /// <summary>
        /// Appends to the log an entry recording whatever was done, but only if the
        /// logger has not been disabled.
        /// </summary>
        /// <param name="strTag">This is a tag for this log operation. The logging options includes
        /// a list of tags that it will log.</param>
        /// <param name="strContext">This is the name of the context in which something is happening.
        /// E.g. you are activating an object from a store, so the context might be <b>"Store"</b>.
        /// <p>Nesting level and logging levels allow you to control how much or how little you log.
        /// </p>
        /// <p>The context is the name of the type or scope that the action will take.</p>
        /// </param>
        /// <param name="strAction">This is the name of the action being taken, e.g. <b>"Activate"</b></param>
        /// <param name="strTarget">This is the name of what the action is acting upon, e.g. 
        /// <b>"Box-0x80202"</b> (which may be the ID of some entity).</param>
        /// <param name="strSessionId">This is the identifier of the session that the context is
        /// involved in, e.g. <b>"Session @ 2019-05-23T23:00:00.0000Z"</b></param>
        /// <param name="funcGetDetails">A way to obtain additional details about what is being done. A function is necessary since it could 
        /// be a costly operation (thus slowing us down) and obtaining the additional details
        /// is only done if the log will honor the message.</param>
        /// <param name="iRefersTo">If this log message refers to another log message, you
        /// can refer to it by providing its ID.</param>
        /// <returns>
        /// The ID of the message that was logged, or 0 if the message was not logged.
        /// </returns>
        public int MayLogTaggedMessageInformation(string strTag, string strContext, string strAction, string strTarget = @"",
            string strSessionId = @"", Func<string> funcGetDetails = null, int? iRefersTo = null)
        {
            //
            // Is it within our logging level and tags? If so, log it.
            //
            if (!MustLog(strTag, LoggingLevel.Trace))
                return 0;
            return LogMessage(strContext, strAction, LogMessageType.Information, strTarget, strTag, strSessionId, funcGetDetails, iRefersTo);
        }

        /// <summary>
        /// Appends to the log an entry recording whatever was done, but only if the
        /// logger has not been disabled.
        /// </summary>
        /// <param name="strTag">This is a tag for this log operation. The logging options includes
        /// a list of tags that it will log.</param>
        /// <param name="strContext">This is the name of the context in which something is happening.
        /// E.g. you are activating an object from a store, so the context might be <b>"Store"</b>.
        /// <p>Nesting level and logging levels allow you to control how much or how little you log.
        /// </p>
        /// <p>The context is the name of the type or scope that the action will take.</p>
        /// </param>
        /// <param name="strAction">This is the name of the action being taken, e.g. <b>"Activate"</b></param>
        /// <param name="strTarget">This is the name of what the action is acting upon, e.g. 
        /// <b>"Box-0x80202"</b> (which may be the ID of some entity).</param>
        /// <param name="strSessionId">This is the identifier of the session that the context is
        /// involved in, e.g. <b>"Session @ 2019-05-23T23:00:00.0000Z"</b></param>
        /// <param name="funcGetDetails">A way to obtain additional details about what is being done. A function is necessary since it could 
        /// be a costly operation (thus slowing us down) and obtaining the additional details
        /// is only done if the log will honor the message.</param>
        /// <param name="iRefersTo">If this log message refers to another log message, you
        /// can refer to it by providing its ID.</param>
        /// <returns>
        /// The ID of the message that was logged, or 0 if the message was not logged.
        /// </returns>
        public int MayLogTaggedMessageSuccess(string strTag, string strContext, string strAction, string strTarget = @"",
            string strSessionId = @"", Func<string> funcGetDetails = null, int? iRefersTo = null)
        {
            //
            // Is it within our logging level and tags? If so, log it.
            //
            if (!MustLog(strTag, LoggingLevel.Information))
                return 0;
            return LogMessage(strContext, strAction, LogMessageType.Success, strTarget, strTag, strSessionId, funcGetDetails, iRefersTo);
        }

        /// <summary>
        /// Appends to the log an entry recording whatever was done, but only if the
        /// logger has not been disabled.
        /// </summary>
        /// <param name="strTag">This is a tag for this log operation. The logging options includes
        /// a list of tags that it will log.</param>
        /// <param name="strContext">This is the name of the context in which something is happening.
        /// E.g. you are activating an object from a store, so the context might be <b>"Store"</b>.
        /// <p>Nesting level and logging levels allow you to control how much or how little you log.
        /// </p>
        /// <p>The context is the name of the type or scope that the action will take.</p>
        /// </param>
        /// <param name="strAction">This is the name of the action being taken, e.g. <b>"Activate"</b>.</param>
        /// <param name="strReason">This is the reason why this action failed.</param>
        /// <param name="strTarget">This is the name of what the action is acting upon, e.g. 
        /// <b>"Box-0x80202"</b> (which may be the ID of some entity).</param>
        /// <param name="strSessionId">This is the identifier of the session that the context is
        /// involved in, e.g. <b>"Session @ 2019-05-23T23:00:00.0000Z"</b></param>
        /// <param name="funcGetDetails">A way to obtain additional details about what is being done. A function is necessary since it could 
        /// be a costly operation (thus slowing us down) and obtaining the additional details
        /// is only done if the log will honor the message.</param>
        /// <param name="iRefersTo">If this log message refers to another log message, you
        /// can refer to it by providing its ID.</param>
        /// <returns>
        /// The ID of the message that was logged, or 0 if the message was not logged.
        /// </returns>
        public int MayLogTaggedMessageFailure(string strTag, string strContext, string strAction, string strReason, string strTarget = @"",
            string strSessionId = @"", Func<string> funcGetDetails = null, int? iRefersTo = null)
        {
            //
            // Is it within our logging level and tags? If so, log it.
            //
            if (!MustLog(strTag, LoggingLevel.Trace))
                return 0;

            // The reason is wrapped only after the level and tag checks pass, so filtered calls
            // build no delegate.
            if (funcGetDetails == null)
                funcGetDetails = () => { return @"(" + strReason + @")"; };
            else
            {
                // The local copy makes the wrapper call the caller's delegate rather than itself.
                var funcGetDetailsOrig = funcGetDetails;
                funcGetDetails = () =>
                {
                    return funcGetDetailsOrig() + @" (" + strReason + @")";
                };
            }
            return LogMessage(strContext, strAction, LogMessageType.Failure, strTarget, strTag, strSessionId, funcGetDetails, iRefersTo);
        }

        /// <summary>
        /// Appends to the log an entry recording whatever was done, but only if the
        /// logger has not been disabled.
        /// </summary>
        /// <param name="strTag">This is a tag for this log operation. The logging options includes
        /// a list of tags that it will log.</param>
        /// <param name="strContext">This is the name of the context in which something is happening.
        /// E.g. you are activating an object from a store, so the context might be <b>"Store"</b>.
        /// <p>Nesting level and logging levels allow you to control how much or how little you log.
        /// </p>
        /// <p>The context is the name of the type or scope that the action will take.</p>
        /// </param>
        /// <param name="strAction">This is the name of the action being taken, e.g. <b>"Activate"</b></param>
        /// <param name="ex">The exception.</param>
        /// <param name="strTarget">This is the name of what the action is acting upon, e.g. 
        /// <b>"Box-0x80202"</b> (which may be the ID of some entity).</param>
        /// <param name="strSessionId">This is the identifier of the session that the context is
        /// involved in, e.g. <b>"Session @ 2019-05-23T23:00:00.0000Z"</b></param>
        /// <param name="funcGetDetails">A way to obtain additional details about what is being done. A function is necessary since it could 
        /// be a costly operation (thus slowing us down) and obtaining the additional details
        /// is only done if the log will honor the message.</param>
        /// <param name="iRefersTo">If this log message refers to another log message, you
        /// can refer to it by providing its ID.</param>
        /// <returns>
        /// The ID of the message that was logged, or 0 if the message was not logged.
        /// </returns>
        public int MayLogTaggedMessageException(string strTag, string strContext, string strAction, Exception ex, string strTarget = @"",
            string strSessionId = @"", Func<string> funcGetDetails = null, int? iRefersTo = null)
        {
            //
            // Is it within our logging level and tags? If so, log it.
            //
            if (!MustLog(strTag, LoggingLevel.Errors))
                return 0;

            if (funcGetDetails == null)
                funcGetDetails = () => { return ex.UnwrapExceptionInfo(true, @" / "); };
            else
            {
                // The local copy keeps the wrapper from calling itself; the order is caller
                // details, " - ", exception text.
                var funcGetDetailsOrig = funcGetDetails;
                funcGetDetails = () =>
                {
                    return funcGetDetailsOrig() + @" - " + ex.UnwrapExceptionInfo(true, @" / ");
                };
            }
            return LogMessage(strContext, strAction, LogMessageType.Failure, strTarget, strTag, strSessionId, funcGetDetails, iRefersTo);
        }


        /// <summary>
        /// Appends to the log an entry recording whatever was done, but only if the
        /// logger has not been disabled.
        /// </summary>
        /// <param name="strTag">This is a tag for this log operation. The logging options includes
        /// a list of tags that it will log.</param>
        /// <param name="strContext">This is the name of the context in which something is happening.
        /// E.g. you are activating an object from a store, so the context might be <b>"Store"</b>.
        /// <p>Nesting level and logging levels allow you to control how much or how little you log.
        /// </p>
        /// <p>The context is the name of the type or scope that the action will take.</p>
        /// </param>
        /// <param name="strAction">This is the name of the action being taken, e.g. <b>"Activate"</b></param>
        /// <param name="lmt">What is the type of the message</param>
        /// <param name="ll">The type of the message (which is related to its importance when it comes to logging)</param>
        /// <param name="strTarget">This is the name of what the action is acting upon, e.g. 
        /// <b>"Box-0x80202"</b> (which may be the ID of some entity).</param>
        /// <param name="strSessionId">This is the identifier of the session that the context is
        /// involved in, e.g. <b>"Session @ 2019-05-23T23:00:00.0000Z"</b></param>
        /// <param name="funcGetDetails">A way to obtain additional details about what is being done. A function is necessary since it could 
        /// be a costly operation (thus slowing us down) and obtaining the additional details
        /// is only done if the log will honor the message.</param>
        /// <param name="iRefersTo">If this log message refers to another log message, you
        /// can refer to it by providing its ID.</param>
        /// <returns>
        /// The ID of the message that was logged, or 0 if the message was not logged.
        /// </returns>
        public int MayLogTaggedMessage(string strTag, string strContext, string strAction, LogMessageType lmt, LoggingLevel ll, string strTarget = @"",
            string strSessionId = @"", Func<string> funcGetDetails = null, int? iRefersTo = null)
        {
            //
            // Is it within our logging level and tags? If so, log it.
            //
            if (!MustLog(strTag, ll))
                return 0;
            // Level and tag must both pass; an empty Options.Tags rejects every tagged message
            // whatever its level.
            return LogMessage(strContext, strAction, lmt, strTarget, strTag, strSessionId, funcGetDetails, iRefersTo);
        }

        /// <summary>
        /// Appends to the log an entry recording whatever was done.
        /// </summary>
        /// <param name="strContext">This is the name of the context in which something is happening.
        /// E.g. you are activating an object from a store, so the context might be <b>"Store"</b>.
        /// <p>Nesting level and logging levels allow you to control how much or how little you log.
        /// </p>
        /// <p>The context is the name of the type or scope that the action will take.</p>
        /// </param>
        /// <param name="strAction">This is the name of the action being taken, e.g. <b>"Activate"</b></param>
        /// <param name="lmt">The type of the message</param>
        /// <param name="strTarget">This is the name of what the action is acting upon, e.g. 
        /// <b>"Box-0x80202"</b> (which may be the ID of some entity).</param>
        /// <param name="strTag">The tag for this message.</param>
        /// <param name="strSessionId">This is the identifier of the session that the context is
        /// involved in, e.g. <b>"Session @ 2019-05-23T23:00:00.0000Z"</b></param>
        /// <param name="funcGetDetails">A way to obtain additional details about what is being done. A function is necessary since it could 
        /// be a costly operation (thus slowing us down) and obtaining the additional details
        /// is only done if the log will honor the message.</param>
        /// <param name="iRefersTo">If this log message refers to another log message, you
        /// can refer to it by providing its ID.</param>
        /// <returns>
        /// The ID of the message that was logged.
        /// </returns>
        public int LogMessage(string strContext, string strAction, LogMessageType lmt, string strTarget = @"", 
            string strTag = @"", string strSessionId = @"",
            Func<string> funcGetDetails = null, int? iRefersTo = null)
        {
            // LogMessage does no filtering of its own, so a direct call always writes a line and
            // draws an ID.
            int iId = m_idgen.GetNewId();
            // The details delegate runs here, on the calling thread. If it throws, nothing is
            // written, but the ID has already been drawn.
            var strDetails = (funcGetDetails == null) ? string.Empty : funcGetDetails();
            // Ten tab-separated columns: ID, UTC time in round-trip format, session, tag, context,
            // target, action, type, refers-to, and indented details. A null iRefersTo leaves its
            // column empty, and a tab inside any value shifts the columns after it.
            string strMessage = $"{iId:G}\t{DateTime.UtcNow:O}\t{strSessionId}\t{strTag}\t{strContext}\t{strTarget}\t{strAction}\t" +
                $"{lmt}\t{iRefersTo:G}\t{m_strNestingPrefix + strDetails}";
            // Lines are echoed to Trace only when a debugger was attached at construction;
            // Trace.Write adds no newline.
            if (m_bIsDebuggerAttached)
            {
                Trace.Write(@"***** Logger: " + strMessage);
            }

            m_sw.WriteLine(strMessage);
            // Without FlushAfterWrite, lines stay in the writer's buffer until it fills or until
            // ClearLog or Dispose runs. A process that ends without Dispose can lose them.
            if (Options.FlushAfterWrite)
                m_sw.Flush();

            return iId;
        }

        /// <summary>
        /// Completely clears the current log
        /// <para>Not necessary to do this if you've just created a logger.</para>
        /// </summary>
        public void ClearLog()
        {
            // The open handle shares read access only, so the writer is closed first to let
            // File.Delete remove the file.
            CloseLogFile();
            try
            {
                File.Delete(Options.LogFileName);
            }
            finally
            {
                // Append mode on the deleted name starts a fresh empty file. The clear line then goes
                // through MayLogMessage, so it appears only when the System level passes.
                OpenLogFile();
            }
            MayLogMessage(@"Logger", "Cleared", LogMessageType.Other, LoggingLevel.System);
        }

        private void GrabNestingPrefix()
        {
            // Four spaces per level, so level 3 gives 12 and the cap of 31 gives 124. Only the
            // details column is indented, not the whole line.
            m_strNestingPrefix = string.Empty.PadLeft(4 * NestingLevel, ' ');
        }

        private void OpenLogFile()
        {
            // Append creates the file if it is missing and keeps existing lines. FileShare.Read
            // lets viewers read the file while the logger writes, but blocks other writers.
            var fs = new FileStream(Options.LogFileName, FileMode.Append, FileAccess.Write, FileShare.Read);
            // Flushing is left to FlushAfterWrite and CloseLogFile.
            m_sw = new StreamWriter(fs)
            {
                AutoFlush = false
            };
        }

        private void CloseLogFile()
        {
            // Flushing before Dispose pushes buffered lines to disk; disposing the writer also
            // closes the FileStream it wraps.
            m_sw.Flush();
            m_sw.Dispose();
        }

        private bool MustLog(string strTag, LoggingLevel ll)
        {
            // The level is checked before the tag, so a disabled logger rejects tagged messages
            // without consulting Tags.
            if (!MustLog(ll))
                return false;

            // Membership uses the set's comparer; with the default one, tags match
            // case-sensitively and a null tag matches only if null was added.
            if (!Options.Tags.Contains(strTag))
                return false;

            return true;
        }

        private bool MustLog(LoggingLevel ll)
        {
            // Enable false rejects every level, including the System lines for start-up, shut-down
            // and clearing.
            if (!Options.Enable)
                return false;

            // When LoggingLevel is null, the lifted comparison is false, so every level passes;
            // otherwise levels below the configured one are dropped.
            if (ll < Options.LoggingLevel)
                return false;

            return true;
        }

        void LogStartUp()
        {
            const string strContext = @"Logger";
            const string strAction = @"Start Up";
            // The start-up line uses the System level, so it is written only when Enable is true
            // and System meets the configured level.
            MayLogMessage(strContext, strAction, LogMessageType.Other, LoggingLevel.System, string.Empty, string.Empty, 
                () => { return $"Starting up with Enable = {Options.Enable}, LoggingLevel = {Options.LoggingLevel}"; });
        }

        void LogShutDown()
        {
            const string strContext = @"Logger";
            const string strAction = @"Shut Down";
            MayLogMessage(strContext, strAction, LogMessageType.Other, LoggingLevel.System, string.Empty, string.Empty,
                () => { return @"Shutting down."; });
        }

        /// <summary>
        /// This is the cap used by IncreaseNestingLevel; the widest prefix is 4 times this value.
        /// </summary>
        private const int ks_iMaxNestingLevel = 31;

        private bool m_bIsDisposed = false;
        private readonly bool m_bIsDebuggerAttached;
        private readonly IdGenerator m_idgen;
        private string m_strNestingPrefix;
        /// <summary>
        /// Not readonly because ClearLog replaces the writer through OpenLogFile.
        /// </summary>
        private StreamWriter m_sw;
    }
}
