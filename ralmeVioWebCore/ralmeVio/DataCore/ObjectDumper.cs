/*
 * Writes errors, debug values and summaries of mail messages to the Trace listeners.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Net.Mail;

namespace ralmeVio.DataCore
{
    /// <summary>
    /// Plain logging through System.Diagnostics.Trace.
    /// </summary>
    public static class ObjectDumper
    {
        public static void Error(object error)
        {
            Trace.TraceError("{0}", error);
        }

        public static void Debug(object value)
        {
            Trace.WriteLine(string.Format("{0}", value), "Debug");
        }

        public static void MonitorEmail(string what, MailMessage message)
        {
            // Each recipient list is joined with commas, and only the subject is written, not the
            // body.
            Trace.TraceInformation("{0}: from {1} to {2} cc {3} bcc {4}: {5}", what, message.From,
                string.Join(",", message.To.Select(a => a.Address)), string.Join(",", message.CC.Select(a => a.Address)),
                string.Join(",", message.Bcc.Select(a => a.Address)), message.Subject);
        }

        public static void Error(this Exception exception)
        {
            // The cast makes the call pick the object overload instead of calling itself.
            Error((object)exception);
        }
    }
}
