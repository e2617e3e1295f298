/*
 * Turns MSBuild logging events into NDFBuildEventArgs and raises them through one
 * BuildMessageReceieved event, which NDFBuilder relays to its own subscribers. MSBuild calls
 * Initialize when the logger is registered on a ProjectCollection, and the handlers hooked there
 * then run for build, project, message, warning and error events. Errors and warnings keep file,
 * position and code; the other events pass on just their message text.
 */
using Microsoft.Build.Framework;
using Microsoft.Build.Utilities;
using System.IO;
using NDF.Common.Utilities;

namespace NDF.Client.MsBuild
{
    public class NDFBuildLogger : Logger
    {
        /// <summary>
        /// Raised once for each forwarded build event, with the MSBuild event source as sender.
        /// </summary>
        public event BuildMessageReceivedHandler BuildMessageReceieved;

        public override void Initialize(IEventSource eventSource)
        {
            eventSource.ProjectStarted += new ProjectStartedEventHandler(eventSource_ProjectStarted);
            eventSource.ProjectFinished += new ProjectFinishedEventHandler(eventSource_ProjectFinished);
            eventSource.MessageRaised += new BuildMessageEventHandler(eventSource_MessageRaised);
            eventSource.BuildStarted += new BuildStartedEventHandler(eventSource_BuildStarted);
            eventSource.BuildFinished += new BuildFinishedEventHandler(eventSource_BuildFinished);
            eventSource.WarningRaised += new BuildWarningEventHandler(eventSource_WarningRaised);
            eventSource.ErrorRaised += new BuildErrorEventHandler(eventSource_ErrorRaised);
        }

        private void eventSource_ErrorRaised(object sender, BuildErrorEventArgs e)
        {
            // Message follows the compiler's file(line,column): error code: text layout, e.g.
            // C:\App\Foo.cs(12,5): error CS1002: ; expected, while File and Project keep only file
            // names such as Foo.cs.
            BuildMessageReceieved(sender, new NDFBuildEventArgs()
            {
                Message = string.Format(@"{0}({1},{2}): error {3}: {4}", e.File, e.LineNumber, e.ColumnNumber, e.Code, e.Message),
                Column = e.ColumnNumber,
                Line = e.LineNumber,
                Project = Path.GetFileName(e.ProjectFile),
                File = Path.GetFileName(e.File),
                MessageType = NDFBuildMessageType.Error,
                Description = e.Message
            });
        }

        private void eventSource_WarningRaised(object sender, BuildWarningEventArgs e)
        {
            // Same layout as errors but with the word warning and MessageType Warning.
            BuildMessageReceieved(sender, new NDFBuildEventArgs()
            {
                Message = string.Format(@"{0}({1},{2}): warning {3}: {4}", e.File, e.LineNumber, e.ColumnNumber, e.Code, e.Message),
                Column = e.ColumnNumber,
                Line = e.LineNumber,
                Project = Path.GetFileName(e.ProjectFile),
                File = Path.GetFileName(e.File),
                MessageType = NDFBuildMessageType.Warning,
                Description = e.Message
            });
        }

        private void eventSource_BuildFinished(object sender, BuildFinishedEventArgs e)
        {
            // The event's timestamp is appended after the text in dd.MM.yyyy HH:mm:ss form; the
            // TimeStamp property itself is left empty.
            BuildMessageReceieved(sender, new NDFBuildEventArgs() { Message = e.Message + " " + e.Timestamp.ToString("dd.MM.yyyy HH:mm:ss"), MessageType = NDFBuildMessageType.Message });
        }

        private void eventSource_BuildStarted(object sender, BuildStartedEventArgs e)
        {
            BuildMessageReceieved(sender, new NDFBuildEventArgs() { Message = e.Message + " " + e.Timestamp.ToString("dd.MM.yyyy HH:mm:ss"), MessageType = NDFBuildMessageType.Message });
        }
        private void eventSource_MessageRaised(object sender, BuildMessageEventArgs e)
        {
            // High and Normal importance messages are forwarded; Low ones, which carry detailed
            // output, are dropped.
            if (e.Importance != MessageImportance.Low)
                BuildMessageReceieved(sender, new NDFBuildEventArgs() { Message = e.Message, MessageType = NDFBuildMessageType.Message });
        }

        private void eventSource_ProjectStarted(object sender, ProjectStartedEventArgs e)
        {
            BuildMessageReceieved(sender, new NDFBuildEventArgs() { Message = e.Message, MessageType = NDFBuildMessageType.Message });
        }

        private void eventSource_ProjectFinished(object sender, ProjectFinishedEventArgs e)
        {
            BuildMessageReceieved(sender, new NDFBuildEventArgs() { Message = e.Message, MessageType = NDFBuildMessageType.Message });
        }

        private void eventSource_TargetStarted(object sender, TargetStartedEventArgs e)
        {
            BuildMessageReceieved(sender, new NDFBuildEventArgs() { Message = e.Message, MessageType = NDFBuildMessageType.Message });
        }
    }
}
