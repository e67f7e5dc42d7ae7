using System;
using Autodesk.AutoCAD.DatabaseServices;
using AcDb = Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

using AcRuntime = Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.Runtime
{
  /// <summary>
  /// Single point for file operations events. This class is used to register
  /// event handlers for the three supported events. Upon Dispose, any event
  /// handlers which have been reigstered will be un-registered.
  /// </summary>
  /// <remarks>Collectable.</remarks>
  public partial class FileOperations : IDisposable
  {
    private FileWillOpenEventHandler m_fileWillOpenEvent = null;
    private FileOpenAbortedEventHandler m_fileOpenAbortedEvent = null;
    private FileHasClosedEventHandler m_fileHasClosedEvent = null;

    /// <summary>
    /// The native reactor that forwards file events to this instance; handlers are attached to it
    /// through AddEventHandler with an event index.
    /// </summary>
    unsafe private FileOperationsReactor* m_pReactor = null;

    /// <summary>
    /// Initializes a new instance of the FileOperations class.
    /// </summary>
    public FileOperations()
    {
    }

    private void Release()
    {
      delete();
    }

    /// <summary>
    /// Occurs when a file will be opened.
    /// </summary>
    public event FileWillOpenEventHandler FileWillOpen
    {
      add
      {
        // The enum value is passed as an int index that selects which native notification this
        // handler is bound to.
        AddEventHandler(value, (int)FileOperationsReactor.Event.FileWillOpen);
      }
      remove
      {
        RemoveEventHandler(value, (int)FileOperationsReactor.Event.FileWillOpen);
      }
    }

    internal void raise_FileWillOpen(FileOperationsEventArgs e)
    {
      // Raising with no subscriber is a no-op; the null check avoids invoking a null delegate.
      if (m_fileWillOpenEvent != null)
      {
        m_fileWillOpenEvent(e);
      }
      // KeepAlive keeps this object, and so its reactor, reachable until the handler returns.
      GC.KeepAlive(this);
    }

    /// <summary>
    /// Occurs when a file's opening has been aborted.
    /// </summary>
    public event FileOpenAbortedEventHandler FileOpenAborted
    {
      add
      {
        AddEventHandler(value,
          (int)FileOperationsReactor.Event.FileOpenAborted);
      }
      remove
      {
        RemoveEventHandler(value,
          (int)FileOperationsReactor.Event.FileOpenAborted);
      }
    }

    internal void raise_FileOpenAborted(FileOperationsEventArgs e)
    {
      if (m_fileOpenAbortedEvent != null)
      {
        m_fileOpenAbortedEvent(e);
      }
      GC.KeepAlive(this);
    }

    /// <summary>
    /// Occurs when a file has closed.
    /// </summary>
    public event FileHasClosedEventHandler FileHasClosed
    {
      add
      {
        AddEventHandler(value,
          (int)FileOperationsReactor.Event.FileHasClosed);
      }
      remove
      {
        RemoveEventHandler(value,
          (int)FileOperationsReactor.Event.FileHasClosed);
      }
    }

    internal void raise_FileHasClosed(FileOperationsEventArgs e)
    {
      if (m_fileHasClosedEvent != null)
      {
        m_fileHasClosedEvent(e);
      }
      GC.KeepAlive(this);
    }

    /// <summary>
    /// Disposes the current instance. Any event handlers will be
    /// unregistered.
    /// </summary>
    /// <param name="disposing"></param>
    protected virtual void Dispose(bool disposing)
    {
      // Both branches call delete, so handlers are unregistered whether disposal is explicit or
      // comes from the finalizer.
      if (disposing)
      {
        delete();
      }
      else
      {
        delete();
      }
    }

    /// <summary>
    /// Disposes the current instance. Any event handlers will be
    /// unregistered.
    /// </summary>
    public void Dispose()
    {
      Dispose(true);
      // Finalization is suppressed because the cleanup has already run.
      GC.SuppressFinalize(this);
      GC.KeepAlive(this);
    }
  }
}
