/*
 * Declares the three handler delegates for file-open and file-close events and the argument object
 * they receive. The argument object holds a raw pointer to native event data. Each property reads
 * through that pointer, and Veto sends a status back to it. Dispose only clears the pointer and
 * frees nothing, so the object must not be read after Dispose.
 */
using System;
using System.ComponentModel;
using Autodesk.AutoCAD.DatabaseServices;
using AcDb = Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

using AcRuntime = Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.Runtime
{
  /// <summary>
  /// Represents the state of file operations, referenced in conjunction with
  /// FileOperations.
  /// </summary>
  public delegate void FileWillOpenEventHandler(FileOperationsEventArgs e);
  public delegate void FileOpenAbortedEventHandler(FileOperationsEventArgs e);
  public delegate void FileHasClosedEventHandler(FileOperationsEventArgs e);

  public sealed class FileOperationsEventArgs : EventArgs, IDisposable
  {
    /// <summary>
    /// The casts in VetoStatus and Veto convert by number, so these values must stay aligned with
    /// the native VetoStatus numbering.
    /// </summary>
    public enum VetoStatusType
    {
      NotVetoed = 0,
      CannotBeOpened = 1,
      CannotBeOpenedForEdit = 2
    }

    unsafe private AcDbFileOperationsEventArgs* m_pImp;

    unsafe internal FileOperationsEventArgs(AcDbFileOperationsEventArgs* pImp)
    {
      m_pImp = pImp;
    }

    #region IDisposable Members

    /// <summary>
    /// Sets the pointer to null and nothing more; no native memory is released here.
    /// </summary>
    private unsafe void Clear()
    {
      m_pImp = null;
    }

    unsafe public bool ReadOnly
    {
      get
      {
        bool retValue = m_pImp->isReadOnly();
        GC.KeepAlive(this);
        return retValue;
      }
    }

    unsafe public bool KnownToBeUnmodified
    {
      get
      {
        bool retValue = m_pImp->isKnownToBeUnmodified();
        GC.KeepAlive(this);
        return retValue;
      }
    }

    unsafe public bool ReferenceFile
    {
      get
      {
        bool retValue = m_pImp->isReferenceFile();
        GC.KeepAlive(this);
        return retValue;
      }
    }

    unsafe public bool ReloadPrimary
    {
      get
      {
        bool retValue = m_pImp->shouldReloadPrimary();
        GC.KeepAlive(this);
        return retValue;
      }
    }

    unsafe public bool ReloadNested
    {
      get
      {
        bool retValue = m_pImp->shouldReloadNested();
        GC.KeepAlive(this);
        return retValue;
      }
    }

    unsafe public String FilePath
    {
      get
      {
        // Copies the native character string into a managed string, so the result does not depend
        // on the native buffer afterwards.
        string retValue = new string(m_pImp->filePath());
        GC.KeepAlive(this);
        return retValue;
      }
    }

    unsafe public VetoStatusType VetoStatus
    {
      get
      {
        VetoStatusType retValue =
          (AcRuntime.FileOperationsEventArgs.VetoStatusType)
          m_pImp->getVetoStatus();
        GC.KeepAlive(this);
        return retValue;
      }
    }
    /// <summary>
    /// Passes the status as its number, for example CannotBeOpenedForEdit as 2, and returns the
    /// native call's result unchanged.
    /// </summary>
    unsafe public bool Veto(VetoStatusType status)
    {
      bool retValue =
        m_pImp->veto((AcDbFileOperationsEventArgs.VetoStatus)status);
      GC.KeepAlive(this);
      return retValue;
    }

    /// <summary>
    /// Dispose() passes true, which clears the pointer; a false argument does nothing.
    /// </summary>
    protected void Dispose(bool disposing)
    {
      if (disposing)
      {
        Clear();
      }
    }

    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
      GC.KeepAlive(this);
    }

    #endregion
  }
}
