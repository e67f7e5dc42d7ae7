using System;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.Geometry;
using System.Windows;
using AcRx = Autodesk.AutoCAD.Runtime;
using AcGe = Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Colors;

// Managed wrapper for AcDbLayoutManager

namespace Autodesk.AutoCAD.DatabaseServices
{
  ///<summary>
  ///<para>
  ///<example>
  ///<code title = ""C# Example."">
  ///Document doc =
  ///Autodesk.AutoCAD.ApplicationServices.Document.ActiveDocument;
  ///
  ///LayoutManager layoutManager = doc.LayoutManager;
  ///if (layoutManager != null)
  ///Document.AddLayout(layoutManager.CurrentLayout, @""New Name"");
  ///</code>
  ///</example>
  ///
  ///</para>
  ///<para>
  ///see @AcDbLayoutManager
  ///</para>
  ///</summary>

  [Wrapper("AcDbLayoutManager")]
  public partial class LayoutManager : RXObject
  {
    private Database m_db;

    internal unsafe AcDbLayoutManager* GetImpObj() =>
      (AcDbLayoutManager*)base.GetImpObj();

    /// <summary>
    /// Internal constructor used to wrap a native AcDbLayoutManager object
    /// </summary>
    /// <param name="pImpObj">Native pointer</param>
    /// <param name="db">The Database object that this LayoutManager belongs
    /// to</param>
    /// <remarks>This constructor should not be called by users, as the object
    /// should already exist when a user deals with a Database. Use the
    /// LayoutManager property of a Database instead.</remarks>
    protected internal LayoutManager(IntPtr pImpObj, Database db)
      : base(pImpObj, false)
    {
      // The owning Database is kept so the wrapper stays tied to the drawing it came from.
      this.m_db = db;
    }

    /// <summary>
    /// One native reactor is shared by every LayoutManager in the process; it is created on first
    /// use and reused afterwards.
    /// </summary>
    private static unsafe LayoutManagerReactorImpl* m_reactorImpl = null;

    private static unsafe LayoutManagerReactorImpl* GetReactorImpl()
    {
      if (m_reactorImpl == null)
      {
        // The reactor is created only once because the null check above runs before this call, so
        // repeated calls return the same pointer.
        m_reactorImpl = AcDbLayoutManager.CreateReactorImpl();
        //
        // Ownership of this object passes to the native code via
        // actDrxAttachObjectReactor()...
        //

        // Register an umanaged dipsable for it - gets deleted on module shutdown ...

        UnmanagedResources.Add(new ReactorDisposer((AcRxObject*)m_reactorImpl));
      }
      return m_reactorImpl;
    }

    private unsafe partial class ReactorDisposer : IDisposable
    {
      private AcRxObject* m_pReactor;

      public ReactorDisposer(AcRxObject* p)
      {
        m_pReactor = p;
      }

      private void Release()
      {
        global::Module1.delete(m_pReactor, 8UL);
        m_pReactor = null;
      }

      #region IDisposable Members

      public void Dispose()
      {
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
      }

      #endregion

      /// <summary>
      /// Both branches release the reactor, so finalization and explicit disposal behave the same.
      /// </summary>
      protected virtual void Dispose(bool disposing)
      {
        if (disposing)
        {
          // This won't be called unless the currently-being unloaded app
          // was the last to use LayoutManagerReactor
          // unmanaged code.
          global::Module1.delete(m_pReactor, 8UL);
          m_pReactor = null;
        }
        else
        {
          global::Module1.delete(m_pReactor, 8UL);
          m_pReactor = null;
        }
      }
    }
  };
}
