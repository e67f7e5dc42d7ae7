// Stand-in for the CAD host's API (README, "Stand-ins"): how a plug-in declares its commands and
// its start and end.
using System;

namespace Autodesk.AutoCAD.Runtime
{
    [Flags]
    public enum CommandFlags
    {
        Modal = 0,
        /// <summary>The command runs in the application's context, not in a document's.</summary>
        Session = 0x200000,
    }

    /// <summary>Marks a method as the command of the given name.</summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
    public sealed class CommandMethodAttribute : Attribute
    {
        public CommandMethodAttribute(string globalName) : this(globalName, CommandFlags.Modal)
        {
        }

        public CommandMethodAttribute(string globalName, CommandFlags flags)
        {
            GlobalName = globalName;
            Flags = flags;
        }

        public string GlobalName { get; }

        public CommandFlags Flags { get; }
    }

    /// <summary>A plug-in's entry: Initialize when it is loaded, Terminate when the host quits.</summary>
    public interface IExtensionApplication
    {
        void Initialize();

        void Terminate();
    }
}
