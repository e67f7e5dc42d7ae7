/*
 * Covers the runtime core. RXObject.Create maps a native object, made by NativeHeap.New from a
 * class name, to the managed wrapper chosen by that native class name. Error statuses become
 * exceptions, and a disposed wrapper refuses further use.
 */
using System;
using Autodesk.AutoCAD.LayerManager;
using Autodesk.AutoCAD.Runtime;
using NativeCore;
using Xunit;

namespace Tests.Drawing
{
    public class RuntimeTests
    {
        [Fact]
        public void CreatePicksTheWrapperThatNamesTheNativeClass()
        {
            // With true the wrapper owns the native object, and leaving the using block disposes
            // it.
            using (var filter = RXObject.Create(NativeHeap.New("AcLyLayerFilter"), true))
            {
                Assert.IsType<LayerFilter>(filter);
                Assert.Equal("AcLyLayerFilter", filter.GetRXClass().Name);
                // The runtime class gives both the native class name and the managed type that
                // wraps it.
                Assert.Equal(typeof(LayerFilter), filter.GetRXClass().GetRuntimeType());
            }
            // A zero pointer yields null rather than a wrapper.
            Assert.Null(RXObject.Create(IntPtr.Zero, false));
            var unknown = NativeHeap.New("AcNoSuchClass");
            var e = Assert.Throws<Autodesk.AutoCAD.Runtime.Exception>(() => RXObject.Create(unknown, false));
            // An unknown native class name has no wrapper, and this is reported as
            // eNotImplementedYet.
            Assert.Equal(ErrorStatus.eNotImplementedYet, e.ErrorStatus);
        }

        [Fact]
        public void ErrorStatusIsRaisedUnlessOk()
        {
            // eOk passes without throwing; any other status throws an exception carrying that
            // status.
            Interop.ThrowExceptionForErrorStatus((int)ErrorStatus.eOk);
            var e = Assert.Throws<Autodesk.AutoCAD.Runtime.Exception>(() => Interop.ThrowExceptionForErrorStatus((int)ErrorStatus.FileSharingViolation));
            Assert.Equal(ErrorStatus.FileSharingViolation, e.ErrorStatus);
            // A false result is also turned into an exception.
            Assert.Throws<Autodesk.AutoCAD.Runtime.Exception>(() => Interop.CheckBool(false));
        }

        [Fact]
        public void DisposeDeletesAnOwnedNativeObjectOnce()
        {
            var filter = RXObject.Create(NativeHeap.New("AcLyLayerFilter"), true);
            filter.Dispose();
            Assert.True(filter.IsDisposed);
            // A second Dispose is allowed, but any use afterwards throws ObjectDisposedException.
            filter.Dispose();
            Assert.Throws<ObjectDisposedException>(() => filter.GetRXClass());
        }
    }
}
