using System;

namespace ZenveNo.Installation.Events
{
    /// <summary>
    /// One progress report of the install step.
    /// </summary>
    public class ProgressEventArgs : EventArgs
    {
        public const int Downloading = 1;
        public const int Installing = 2;
        public const int Failed = 3;
        public const int Complete = 4;

        public int state;
        public int percent;
    }
}
