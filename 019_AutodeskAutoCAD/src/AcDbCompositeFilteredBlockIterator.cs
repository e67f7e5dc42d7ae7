/*
 * Declares an opaque eight-byte struct, holding one long, that CompositeFilteredBlockIterator
 * casts its unmanaged pointer to.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;
 
 [NativeCppClass]
 [StructLayout(LayoutKind.Sequential, Size = 8)]
 [MiscellaneousBits(64)]
 [DebugInfoInPDB]
 internal struct AcDbCompositeFilteredBlockIterator 
 { 
   private long storage;
 }
