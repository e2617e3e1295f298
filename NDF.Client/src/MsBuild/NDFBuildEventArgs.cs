/*
 * Carries one build message from NDFBuildLogger to NDFBuilder subscribers; File, Line, Column,
 * Project and Description are filled only for errors and warnings.
 */
using System;

namespace NDF.Client.MsBuild
{
    public class NDFBuildEventArgs : EventArgs
    {
        public string Message { get; set; }
        public NDFBuildMessageType MessageType { get; set; }


        public string TimeStamp { get; set; }

        public string File { get; set; }
        public int Line { get; set; }
        public int Column { get; set; }
        public string Project { get; set; }
        public string Description { get; set; }

        public bool AlertMessage { get; set; }
        
    }
}
