using System;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.AutoCAD.Runtime
{
  /// <summary>
  /// The JavaScript entry point of a method.
  /// </summary>
  public interface IJavaScriptCallableInternal
  {
    string EntryPoint { get; }
  }

  /// <summary>
  /// Attribute indicating that a method is callable by JavaScript.
  /// </summary>
  [AttributeUsage(AttributeTargets.Method, AllowMultiple = true, Inherited = false)]
  public sealed class JavaScriptCallableInternalAttribute : Attribute, IJavaScriptCallableInternal
  {
    /// <summary>
    /// Multiple instances are allowed per method, so one method may be exposed under several entry
    /// points.
    /// </summary>
    private string m_entryPoint;
    public JavaScriptCallableInternalAttribute(string entryPoint)
    {
      this.m_entryPoint = entryPoint;
    }

    public string EntryPoint
    {
      get { return this.m_entryPoint; }
    }
  }
}
