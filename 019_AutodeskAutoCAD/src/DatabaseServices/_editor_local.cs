/*
 * Adapts native AutoCAD objects to .NET: a dynamic meta-object that makes an AddDBObject call
 * dispose its argument afterwards, an IList of Point3d over a Section's vertices, a table column
 * range, and wrappers for text-editor columns and paragraphs. The wrappers get a native pointer
 * from GetImpObj and pass it to an internal native function. A nonzero status from that function
 * becomes a managed exception through Interop.ThrowExceptionForErrorStatus. Native calls are
 * followed by GC.KeepAlive(this), so the wrapper stays reachable until the call returns.
 * Properties query native state on every access rather than caching it.
 */
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Linq.Expressions;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.Geometry;

/// <summary>
/// Dynamic binding for a wrapped value that changes the binding of one member name, AddDBObject,
/// and hands every other operation to the default behaviour.
/// </summary>
class DatabaseProxy : DynamicMetaObject
{
  /// <summary>
  /// No binding restrictions of its own are added. The restrictions that matter come from each
  /// binding that is produced.
  /// </summary>
  public DatabaseProxy(System.Linq.Expressions.Expression parameter, Object value) :
      base(parameter, BindingRestrictions.Empty, value) {
  }

  /// <summary>
  /// This override and all the others except BindInvokeMember forward to the base
  /// DynamicMetaObject, which defers to the binder's fallback. Their results are the same as not
  /// overriding them.
  /// </summary>
  public override DynamicMetaObject BindUnaryOperation(UnaryOperationBinder binder) {
    return base.BindUnaryOperation(binder);
  }
  public override DynamicMetaObject BindBinaryOperation(BinaryOperationBinder binder, DynamicMetaObject arg) {
    return base.BindBinaryOperation(binder, arg);
  }
  public override DynamicMetaObject BindCreateInstance(CreateInstanceBinder binder, DynamicMetaObject[] args) {
    return base.BindCreateInstance(binder, args);
  }
  public override DynamicMetaObject BindDeleteIndex(DeleteIndexBinder binder, DynamicMetaObject[] indexes) {
    return base.BindDeleteIndex(binder, indexes);
  }
  public override DynamicMetaObject BindDeleteMember(DeleteMemberBinder binder) {
    return base.BindDeleteMember(binder);
  }
  public override DynamicMetaObject BindInvoke(InvokeBinder binder, DynamicMetaObject[] args) {
    return base.BindInvoke(binder, args);
  }
  public override System.Dynamic.DynamicMetaObject BindInvokeMember(System.Dynamic.InvokeMemberBinder binder, System.Dynamic.DynamicMetaObject[] args) {
    // The name test honours the binder's IgnoreCase flag. A call spelled "adddbobject" matches
    // only when the call site binds case-insensitively.
    if (string.Compare("AddDBObject", binder.Name, binder.IgnoreCase) == 0) {
      // The normal binding is built first, so the call itself and its restrictions are the same as
      // for any other member. Only a cleanup step is added around it.
      var callResult = base.BindInvokeMember(binder, args);

      // Builds an expression that casts the first call argument to DBObject and calls its Dispose
      // method.
      var dispose = System.Linq.Expressions.Expression.Call(
        System.Linq.Expressions.Expression.Convert(
          args[0].Expression,
          typeof(Autodesk.AutoCAD.DatabaseServices.DBObject)),
        typeof(Autodesk.AutoCAD.DatabaseServices.DBObject).GetMethod("Dispose"));

      // The try/finally runs Dispose on the argument after AddDBObject returns or throws, and the
      // call's own value is still the result. Reusing callResult.Restrictions caches the wrapped
      // rule under exactly the conditions of the plain binding.
      var result = new DynamicMetaObject(
        System.Linq.Expressions.Expression.TryFinally(
          callResult.Expression,
          dispose),
        callResult.Restrictions);
      GC.KeepAlive(this);
      return result;
    }
    // Calls to any other member name get the plain binding with no Dispose added.
    return base.BindInvokeMember(binder, args);
  }
  public override DynamicMetaObject BindGetMember(GetMemberBinder binder) {
    return base.BindGetMember(binder);
  }
  public override DynamicMetaObject BindSetMember(SetMemberBinder binder, DynamicMetaObject value) {
    return base.BindSetMember(binder, value);
  }
  public override DynamicMetaObject BindGetIndex(GetIndexBinder binder, DynamicMetaObject[] indexes) {
    return base.BindGetIndex(binder, indexes);
  }
  public override DynamicMetaObject BindSetIndex(SetIndexBinder binder, DynamicMetaObject[] indexes, DynamicMetaObject value) {
    return base.BindSetIndex(binder, indexes, value);
  }
  public override DynamicMetaObject BindConvert(ConvertBinder binder) {
    return base.BindConvert(binder);
  }
  public override IEnumerable<string> GetDynamicMemberNames() {
    return base.GetDynamicMemberNames();
  }
}

namespace Autodesk.AutoCAD.DatabaseServices
{
  internal partial class SectionVertexCollection : IList<Autodesk.AutoCAD.Geometry.Point3d>
  {
    /// <summary>
    /// The Section whose native vertex list this collection reads and edits. The collection holds
    /// no vertices of its own.
    /// </summary>
    Section m_section;
    /// <summary>
    /// Borrows the Section's native pointer, so every collection operation acts on that section's
    /// current state.
    /// </summary>
    private unsafe AcDbSection* GetImpObj () {
      var ret = m_section.GetImpObj();
      GC.KeepAlive(this);
      return ret;
    }
    public SectionVertexCollection(Section section)
    {
      m_section = section;
    }
    /// <summary>
    /// Removes the vertex natively. A nonzero status from the native call is raised as an exception
    /// instead of being returned.
    /// </summary>
    public virtual void RemoveAt(int index) {
      unsafe {
        int unmanagedReturnValue = RemoveAtInternal(GetImpObj(), index);
        if (unmanagedReturnValue != 0)
          Autodesk.AutoCAD.Runtime.Interop.ThrowExceptionForErrorStatus(unmanagedReturnValue);
      }
      GC.KeepAlive(this);
    }
    /// <summary>
    /// Relies on IndexOf giving a negative value for a point that is absent.
    /// </summary>
    public virtual bool Contains(Autodesk.AutoCAD.Geometry.Point3d item) {
      return this.IndexOf(item) >= 0;
    }
    /// <summary>
    /// Asked of the native object on each read, so the value reflects removals made earlier through
    /// RemoveAt.
    /// </summary>
    public virtual int Count {
      get {
        unsafe {
          var ret = CountInternal(GetImpObj());
          GC.KeepAlive(this);
          return ret;
        }
      }
    }
    public virtual bool IsReadOnly {
      get {
        return false;
      }
    }
    /// <summary>
    /// Removes only the first match that IndexOf reports. For example, with the point at indexes 1
    /// and 3, only index 1 goes. If the point is absent, it returns false and changes nothing.
    /// </summary>
    public virtual bool Remove(Autodesk.AutoCAD.Geometry.Point3d item) {
      var index = IndexOf(item);
      if (index < 0)
        return false;

      RemoveAt(index);
      return true;
    }
    /// <summary>
    /// Each call returns a new enumerator with its own position, so separate loops over the
    /// collection do not interfere.
    /// </summary>
    public virtual IEnumerator<Autodesk.AutoCAD.Geometry.Point3d> GetEnumerator() {
      return new Enumerator(this);
    }
    public virtual System.Collections.IEnumerator IEnumerableGetEnumerator() {
      return GetEnumerator();
    }
    System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
      return this.IEnumerableGetEnumerator();
    }
    /// <summary>
    /// Walks the list by index through its indexer and Count, not through a snapshot. The list is
    /// re-read at every step.
    /// </summary>
    class Enumerator : IEnumerator<Autodesk.AutoCAD.Geometry.Point3d>
    {
      IList<Autodesk.AutoCAD.Geometry.Point3d> m_list;
      int m_index;
      object System.Collections.IEnumerator.Current {
        get {
          var ret = m_list[m_index];
          GC.KeepAlive(this);
          return ret;
        }
      }
      public Enumerator(IList<Autodesk.AutoCAD.Geometry.Point3d> list)
      {
        m_list = list;
        // Starts before the first element, so the first MoveNext lands on index 0.
        m_index = -1;
      }
      public virtual Autodesk.AutoCAD.Geometry.Point3d Current {
        get {
          var ret = m_list[m_index];
          GC.KeepAlive(this);
          return ret;
        }
      }
      /// <summary>
      /// Count is read again on every step, so changes made during iteration affect where it stops.
      /// With 3 vertices, the calls return true for indexes 0, 1 and 2, then false at 3.
      /// </summary>
      public virtual bool MoveNext() {
        m_index = m_index + 1;
        var ret = m_index < m_list.Count;
        GC.KeepAlive(this);
        return ret;
      }
      /// <summary>
      /// Goes back to the starting position, so the next MoveNext yields index 0 again.
      /// </summary>
      public virtual void Reset() {
        m_index = -1;
      }
      /// <summary>
      /// Holds no resources, so disposing does nothing beyond suppressing finalization.
      /// </summary>
      protected virtual void Dispose(bool disposing) {
      }
      public void Dispose()
      {
        Dispose(true);
        System.GC.SuppressFinalize(this);
        GC.KeepAlive(this);
      }
    }
  }


  /// <summary>
  /// Represents a column within a Table.
  /// </summary>
  [System.Reflection.DefaultMember("Item")]
  public sealed partial class Column :
    CellRange
  {
    /// <summary>
    /// Builds a range from row 0 to the last row, with column i as both column bounds. For a table
    /// with 5 rows and i = 2, the range is rows 0 to 4 in column 2. The row count is taken now, so
    /// rows added later fall outside this range.
    /// </summary>
    internal Column(
      Table table,
      int i
    ) : 
      base(table, 0, i, table.Rows.Count - 1, i) {
      GC.KeepAlive(this);
    }

    public string Name {
      get {
        unsafe {
          int columnIndex = mnLeftColumn;
          // Uses the range's left column as the column index, then copies the native name into a
          // new managed string each time the property is read.
          var ret = new string(GetColumnNamePtr(m_table.GetImpObj(), columnIndex));
          GC.KeepAlive(this);
          return ret;
        }
      }
    }
  }

  [Wrapper("AcDbTextEditorColumn")]
  public partial class TextEditorColumn :
    Autodesk.AutoCAD.Runtime.DisposableWrapper, ITextEditorSelectable
  {
    /// <summary>
    /// autoDelete is handed to the base wrapper along with the pointer and is recorded there.
    /// </summary>
    internal TextEditorColumn(IntPtr unmanagedPointer, bool autoDelete) :
      base(unmanagedPointer, autoDelete) {
    }
    /// <summary>
    /// Reinterprets the wrapper's stored pointer as the native column type. The pointer must really
    /// refer to an AcDbTextEditorColumn.
    /// </summary>
    internal new unsafe AcDbTextEditorColumn* GetImpObj() {
      var ret = ((AcDbTextEditorColumn*)(UnmanagedObject.ToPointer()));
      GC.KeepAlive(this);
      return ret;
    }
    public double Height {
      get {
        unsafe {
          var ret = GetHeightInternal(GetImpObj());
          GC.KeepAlive(this);
          return ret;
        }
      }
      // Zero from the native setter means success. Any other status is turned into an exception,
      // so an invalid height throws instead of being silently ignored.
      set {
        unsafe {
          int unmanagedReturnValue = SetHeightInternal(GetImpObj(), value);
          if (unmanagedReturnValue != 0)
            Autodesk.AutoCAD.Runtime.Interop.ThrowExceptionForErrorStatus(unmanagedReturnValue);
        }
        GC.KeepAlive(this);
      }
    }
    /// <summary>
    /// Deletes the native column through its own delete function. This runs only when the base
    /// wrapper asks for the native object to be released.
    /// </summary>
    protected override void DeleteUnmanagedObject() {
      unsafe {
        DeleteTEColumnInternal(this.GetImpObj());
      }
      GC.KeepAlive(this);
    }
  }

  [Wrapper("AcDbTextEditorColumns")]
  public partial class TextEditorColumns :
    Autodesk.AutoCAD.Runtime.DisposableWrapper
  {
    internal TextEditorColumns(IntPtr unmanagedPointer, bool autoDelete) :
      base(unmanagedPointer, autoDelete) {
    }
    internal new unsafe AcDbTextEditorColumns* GetImpObj() {
      unsafe {
        var ret = ((AcDbTextEditorColumns*)(UnmanagedObject.ToPointer()));
        GC.KeepAlive(this);
        return ret;
      }
    }
    /// <summary>
    /// The native query takes no instance pointer, so the value is the same for every instance.
    /// </summary>
    public int MaxCount {
      get {
        unsafe {
          var ret = GetMaxCountInternal();
          GC.KeepAlive(this);
          return ret;
        }
      }
    }
    public virtual int Count {
      get {
        unsafe {
          var ret = GetCountInternal(GetImpObj());
          GC.KeepAlive(this);
          return ret;
        }
      }
      // Changing Count resizes the native column set. Indexes that were valid before may fall out
      // of range afterwards, and the indexer then returns null for them.
      set {
        unsafe {
          int unmanagedReturnValue = SetCountInternal(GetImpObj(), value);
          if (unmanagedReturnValue != 0)
            Autodesk.AutoCAD.Runtime.Interop.ThrowExceptionForErrorStatus(unmanagedReturnValue);
        }
        GC.KeepAlive(this);
      }
    }
    public TextEditorColumn this[int index] {
      get {
        unsafe {
          // Accepts 0 through Count - 1, checked against the current Count. Any
          // other index returns null instead of throwing.
          if (index >= 0 && index < GetCountInternal(GetImpObj())) {
            IntPtr unmanagedReturnValue = (IntPtr)GetColumnInternal(GetImpObj(), index);
            // Each read makes a new wrapper created with autoDelete true. Two reads of the same
            // index give two separate managed objects.
            var ret = new TextEditorColumn(unmanagedReturnValue, true);
            GC.KeepAlive(this);
            return ret;
          }
        }
        GC.KeepAlive(this);
        return null;
      }
    }
    public ColumnType Type {
      get {
        unsafe {
          var ret = (ColumnType)GetTypeInternal(GetImpObj());
          GC.KeepAlive(this);
          return ret;
        }
      }
      set {
        unsafe {
          // The managed and native ColumnType enums are converted by numeric value, so their
          // members must keep matching values.
          int unmanagedReturnValue = SetTypeInternal(GetImpObj(), (Autodesk.AutoCAD.DatabaseServices.AcDbMText.ColumnType)value);
          if (unmanagedReturnValue != 0)
            Autodesk.AutoCAD.Runtime.Interop.ThrowExceptionForErrorStatus(unmanagedReturnValue);
        }
        GC.KeepAlive(this);
      }
    }
    public bool AutoHeight {
      get {
        unsafe {
          var ret = GetAutoHeightInternal(GetImpObj());
          GC.KeepAlive(this);
          return ret;
        }
      }
      set {
        unsafe {
          int unmanagedReturnValue = SetAutoHeightInternal(GetImpObj(), value);
          if (unmanagedReturnValue != 0)
            Autodesk.AutoCAD.Runtime.Interop.ThrowExceptionForErrorStatus(unmanagedReturnValue);
        }
        GC.KeepAlive(this);
      }
    }
    public double Width {
      get {
        unsafe {
          var ret = GetWidthInternal(GetImpObj());
          GC.KeepAlive(this);
          return ret;
        }
      }
      set {
        unsafe {
          int unmanagedReturnValue = SetWidthInternal(GetImpObj(), value);
          if (unmanagedReturnValue != 0)
            Autodesk.AutoCAD.Runtime.Interop.ThrowExceptionForErrorStatus(unmanagedReturnValue);
        }
        GC.KeepAlive(this);
      }
    }
    public double Gutter {
      get {
        unsafe {
          var ret = GetGutterInternal(GetImpObj());
          GC.KeepAlive(this);
          return ret;
        }
      }
      set {
        unsafe {
          int unmanagedReturnValue = SetGutterInternal(GetImpObj(), value);
          if (unmanagedReturnValue != 0)
            Autodesk.AutoCAD.Runtime.Interop.ThrowExceptionForErrorStatus(unmanagedReturnValue);
        }
        GC.KeepAlive(this);
      }
    }
    public double TotalWidth {
      get {
        unsafe {
          var ret = GetTotalWidthInternal(GetImpObj());
          GC.KeepAlive(this);
          return ret;
        }
      }
      set {
        unsafe {
          int unmanagedReturnValue = SetTotalWidthInternal(GetImpObj(), value);
          if (unmanagedReturnValue != 0)
            Autodesk.AutoCAD.Runtime.Interop.ThrowExceptionForErrorStatus(unmanagedReturnValue);
        }
        GC.KeepAlive(this);
      }
    }
    public bool IsFlowReversed {
      get {
        unsafe {
          var ret = GetIsFlowReversedInternal(GetImpObj());
          GC.KeepAlive(this);
          return ret;
        }
      }
      set {
        unsafe {
          int unmanagedReturnValue = SetIsFlowReversedInternal(GetImpObj(), value);
          if (unmanagedReturnValue != 0)
            Autodesk.AutoCAD.Runtime.Interop.ThrowExceptionForErrorStatus(unmanagedReturnValue);
        }
        GC.KeepAlive(this);
      }
    }
    /// <summary>
    /// Empty, so releasing this wrapper issues no native delete for the columns object.
    /// </summary>
    protected override void DeleteUnmanagedObject() {
    }
  }

  public partial class TextEditorParagraph :
    Autodesk.AutoCAD.Runtime.DisposableWrapper, ITextEditorSelectable
  {
    /// <summary>
    /// autoDelete is passed through to the base wrapper, which records whether the native paragraph
    /// belongs to this instance.
    /// </summary>
    internal TextEditorParagraph(IntPtr unmanagedPointer, bool autoDelete) :
      base(unmanagedPointer, autoDelete) {
    }
    internal new unsafe AcDbTextEditorParagraph* GetImpObj() {
      var ret = ((AcDbTextEditorParagraph*)(UnmanagedObject.ToPointer()));
      GC.KeepAlive(this);
      return ret;
    }
    /// <summary>
    /// Converted to and from the native AlignmentType by numeric value, with AlignmentDefault as 0
    /// and each later member one higher. Reordering these members would change which native value
    /// each name maps to. The same holds for LineSpacingStyle and NumberingType.
    /// </summary>
    public enum AlignmentType
    {
      AlignmentDefault,
      AlignmentLeft,
      AlignmentCenter,
      AlignmentRight,
      AlignmentJustify,
      AlignmentDistribute,
    }
    public enum LineSpacingStyle
    {
      LineSpacingDefault,
      LineSpacingExactly,
      LineSpacingAtLeast,
      LineSpacingMultiple,
    }
    public enum NumberingType
    {
      Off,
      Bullet,
      Number,
      LetterLower,
      LetterUpper,
      NumberWide,
      LetterLowerWide,
      LetterUpperWide,
    }
    /// <summary>
    /// The getter casts the native value straight to the managed enum. A native value with no
    /// matching member still comes back as an unnamed enum value.
    /// </summary>
    public AlignmentType Alignment {
      get {
        unsafe {
          var ret = GetAlignmentInternal(GetImpObj());
          GC.KeepAlive(this);
          return (AlignmentType)ret;
        }
      }
      set {
        unsafe {
          int unmanagedReturnValue = SetAlignmentInternal(GetImpObj(), (Autodesk.AutoCAD.DatabaseServices.AcDbTextEditorParagraph.AlignmentType)value);
          if (unmanagedReturnValue != 0)
            Autodesk.AutoCAD.Runtime.Interop.ThrowExceptionForErrorStatus(unmanagedReturnValue);
        }
        GC.KeepAlive(this);
      }
    }
    public double FirstIndent {
      get {
        unsafe {
          var ret = GetFirstIndentInternal(GetImpObj());
          GC.KeepAlive(this);
          return ret;
        }
      }
      set {
        unsafe {
          int unmanagedReturnValue = SetFirstIndentInternal(GetImpObj(), value);
          if (unmanagedReturnValue != 0)
            Autodesk.AutoCAD.Runtime.Interop.ThrowExceptionForErrorStatus(unmanagedReturnValue);
        }
        GC.KeepAlive(this);
      }
    }
    public double LeftIndent {
      get {
        unsafe {
          var ret = GetLeftIndentInternal(GetImpObj());
          GC.KeepAlive(this);
          return ret;
        }
      }
      set {
        unsafe {
          int unmanagedReturnValue = SetLeftIndentInternal(GetImpObj(), value);
          if (unmanagedReturnValue != 0)
            Autodesk.AutoCAD.Runtime.Interop.ThrowExceptionForErrorStatus(unmanagedReturnValue);
        }
        GC.KeepAlive(this);
      }
    }
    public double RightIndent {
      get {
        unsafe {
          var ret = GetRightIndentInternal(GetImpObj());
          GC.KeepAlive(this);
          return ret;
        }
      }
      set {
        unsafe {
          int unmanagedReturnValue = SetRightIndentInternal(GetImpObj(), value);
          if (unmanagedReturnValue != 0)
            Autodesk.AutoCAD.Runtime.Interop.ThrowExceptionForErrorStatus(unmanagedReturnValue);
        }
        GC.KeepAlive(this);
      }
    }
    public LineSpacingStyle LineSpaceStyle {
      get {
        unsafe {
          var ret = GetLineSpaceStyleInternal(GetImpObj());
          GC.KeepAlive(this);
          return (LineSpacingStyle)ret;
        }
      }
      set {
        unsafe {
          int unmanagedReturnValue = SetLineSpaceStyleInternal(GetImpObj(), (Autodesk.AutoCAD.DatabaseServices.AcDbTextEditorParagraph.LineSpacingStyle)value);
          if (unmanagedReturnValue != 0)
            Autodesk.AutoCAD.Runtime.Interop.ThrowExceptionForErrorStatus(unmanagedReturnValue);
        }
        GC.KeepAlive(this);
      }
    }
    public double LineSpaceFactor {
      get {
        unsafe {
          var ret = GetLineSpaceFactorInternal(GetImpObj());
          GC.KeepAlive(this);
          return ret;
        }
      }
      set {
        unsafe {
          int unmanagedReturnValue = SetLineSpaceFactorInternal(GetImpObj(), value);
          if (unmanagedReturnValue != 0)
            Autodesk.AutoCAD.Runtime.Interop.ThrowExceptionForErrorStatus(unmanagedReturnValue);
        }
        GC.KeepAlive(this);
      }
    }
    public double SpaceBefore {
      get {
        unsafe {
          var ret = GetSpaceBeforeInternal(GetImpObj());
          GC.KeepAlive(this);
          return ret;
        }
      }
      set {
        unsafe {
          int unmanagedReturnValue = SetSpaceBeforeInternal(GetImpObj(), value);
          if (unmanagedReturnValue != 0)
            Autodesk.AutoCAD.Runtime.Interop.ThrowExceptionForErrorStatus(unmanagedReturnValue);
        }
        GC.KeepAlive(this);
      }
    }
    public double SpaceAfter {
      get {
        unsafe {
          var ret = GetSpaceAfterInternal(GetImpObj());
          GC.KeepAlive(this);
          return ret;
        }
      }
      set {
        unsafe {
          int unmanagedReturnValue = SetSpaceAfterInternal(GetImpObj(), value);
          if (unmanagedReturnValue != 0)
            Autodesk.AutoCAD.Runtime.Interop.ThrowExceptionForErrorStatus(unmanagedReturnValue);
        }
        GC.KeepAlive(this);
      }
    }
    /// <summary>
    /// Setting Off maps to native value 0. Each later member follows in declared order, up to
    /// LetterUpperWide at 7.
    /// </summary>
    public NumberingType ParaNumberingType {
      get {
        unsafe {
          var ret = GetParaNumberingTypeInternal(GetImpObj());
          GC.KeepAlive(this);
          return (NumberingType)ret;
        }
      }
      set {
        unsafe {
          int unmanagedReturnValue = SetParaNumberingTypeInternal(GetImpObj(), (Autodesk.AutoCAD.DatabaseServices.AcDbTextEditorParagraph.NumberingType)value);
          if (unmanagedReturnValue != 0)
            Autodesk.AutoCAD.Runtime.Interop.ThrowExceptionForErrorStatus(unmanagedReturnValue);
        }
        GC.KeepAlive(this);
      }
    }
    /// <summary>
    /// Acts on the native paragraph at once. A nonzero status becomes an exception, and nothing is
    /// returned on success.
    /// </summary>
    public void RestartNumbering() {
      unsafe {
        int unmanagedReturnValue = RestartNumberingInternal(GetImpObj());
        if (unmanagedReturnValue != 0)
          Autodesk.AutoCAD.Runtime.Interop.ThrowExceptionForErrorStatus(unmanagedReturnValue);
      }
      GC.KeepAlive(this);
    }
    /// <summary>
    /// Uses the same status handling as RestartNumbering, and acts on the same native paragraph.
    /// </summary>
    public void ContinueNumbering() {
      unsafe {
        int unmanagedReturnValue = ContinueNumberingInternal(GetImpObj());
        if (unmanagedReturnValue != 0)
          Autodesk.AutoCAD.Runtime.Interop.ThrowExceptionForErrorStatus(unmanagedReturnValue);
      }
      GC.KeepAlive(this);
    }
    public int TabsCount {
      get {
        unsafe {
          var ret = GetTabsCountInternal(GetImpObj());
          GC.KeepAlive(this);
          return ret;
        }
      }
    }
    /// <summary>
    /// This and the three following properties are read-only and are queried fresh from the native
    /// paragraph on each access.
    /// </summary>
    public double MinLineSpacingFactor {
      get {
        unsafe {
          var ret = GetMinLineSpacingFactorInternal(GetImpObj());
          GC.KeepAlive(this);
          return ret;
        }
      }
    }
    public double MaxLineSpacingFactor {
      get {
        unsafe {
          var ret = GetMaxLineSpacingFactorInternal(GetImpObj());
          GC.KeepAlive(this);
          return ret;
        }
      }
    }
    public double MinSpacingValue {
      get {
        unsafe {
          var ret = GetMinSpacingValueInternal(GetImpObj());
          GC.KeepAlive(this);
          return ret;
        }
      }
    }
    public double MaxSpacingValue {
      get {
        unsafe {
          var ret = GetMaxSpacingValueInternal(GetImpObj());
          GC.KeepAlive(this);
          return ret;
        }
      }
    }
    /// <summary>
    /// Deletes the native paragraph through its own delete function, unlike TextEditorColumns,
    /// whose override deletes nothing.
    /// </summary>
    protected override void DeleteUnmanagedObject() {
      unsafe {
        DeleteTEParagraphInternal(GetImpObj());
      }
      GC.KeepAlive(this);
    }
  }
}
