/*
 * Lets dynamic code work with an ObjectId as if it were the opened database object. DbObjectProxy
 * is the DynamicMetaObject whose Value is that ObjectId. Member calls, property reads and writes,
 * and indexers are resolved against the runtime type of the id's ObjectClass. Each resulting
 * expression acts on the shared `obj` variable and goes to CreateWrapper with an OpenMode.
 * IsKindOf is answered from the class type without opening the object. Converting to IEnumerable
 * yields an EnumerableProxy, which opens the object for read each time it is enumerated; its
 * EnumeratorProxy disposes the enumerator and that container when it is disposed.
 */
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Linq;
using System.Linq.Expressions;
using Autodesk.AutoCAD.DatabaseServices;
using System.Collections;

namespace Autodesk.AutoCAD.DatabaseServices
{
  /// <summary>
  /// Marks a method parameter whose argument gets Close called on it, as a DBObject, after a
  /// dynamic call to that method.
  /// </summary>
  [AttributeUsage(AttributeTargets.Parameter)]
  public sealed class DynamicMustCloseAttribute : Attribute
  {
    public DynamicMustCloseAttribute()
    {
    }
  }
}

  partial class DbObjectProxy : DynamicMetaObject
  {
    /// <summary>
    /// A method matches when its name equals the binder's name, compared case-insensitively if
    /// binder.IgnoreCase is set, and its parameter count equals the argument count. Overloads with
    /// the same count are not told apart by type.
    /// </summary>
    public class Predicate
    {
      System.Dynamic.InvokeMemberBinder m_binder;
      System.Dynamic.DynamicMetaObject[] m_args;

      public Predicate(System.Dynamic.InvokeMemberBinder binder, System.Dynamic.DynamicMetaObject[] args)
      {
        m_binder = binder;
        m_args = args;
      }

      [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
      public bool predicate(System.Reflection.MethodInfo m)
      {
        return String.Compare(m.Name, m_binder.Name, m_binder.IgnoreCase) == 0 && m.GetParameters().Length == m_args.Length;
      }

    }
    /// <summary>
    /// The ObjectId becomes the meta-object's Value, which every binder below casts back to
    /// ObjectId.
    /// </summary>
    public DbObjectProxy(Expression expression, ObjectId value)
      : base(expression, BindingRestrictions.Empty, value)
    {
    }

    public override System.Dynamic.DynamicMetaObject BindUnaryOperation(System.Dynamic.UnaryOperationBinder binder)
    {
      return base.BindUnaryOperation(binder);
    }

    public override System.Dynamic.DynamicMetaObject BindBinaryOperation(System.Dynamic.BinaryOperationBinder binder, 
                                                                         System.Dynamic.DynamicMetaObject arg)
    {
      // The two ids are cast but not compared here, so equality still goes to the base binding; a
      // non-ObjectId operand leaves other null.
      if (binder.Operation == ExpressionType.Equal)
      {
        ObjectId? other = arg.Value as ObjectId?;
        ObjectId objectId = (ObjectId) this.Value;
      }

      return base.BindBinaryOperation(binder, arg);
    }

    public override System.Dynamic.DynamicMetaObject BindCreateInstance(System.Dynamic.CreateInstanceBinder binder, 
                                                                        System.Dynamic.DynamicMetaObject[] args)
    {
      return base.BindCreateInstance(binder, args);
    }

    public override System.Dynamic.DynamicMetaObject BindDeleteIndex(System.Dynamic.DeleteIndexBinder binder, System.Dynamic.DynamicMetaObject[] indexes)
    {
      return base.BindDeleteIndex(binder, indexes);
    }

    public override System.Dynamic.DynamicMetaObject BindDeleteMember(System.Dynamic.DeleteMemberBinder binder)
    {
      return base.BindDeleteMember(binder);
    }

    public override System.Dynamic.DynamicMetaObject BindInvoke(System.Dynamic.InvokeBinder binder, System.Dynamic.DynamicMetaObject[] args)
    {
      return base.BindInvoke(binder, args);
    }

    public DynamicMetaObject HandleIsKindOf(System.Dynamic.InvokeMemberBinder binder, System.Dynamic.DynamicMetaObject[] args)
    {
      // Builds ((ObjectId)Expression).ObjectClass.GetRuntimeType(), the managed type of the
      // object's class, read from the id without opening the object.
      Expression classExpression = Expression.Call(Expression.MakeMemberAccess(Expression.Convert(Expression,
                                                                               typeof(ObjectId)),
                                                   objectClassProperty),
                                                   getRuntimeTypeMethod);
      // args[0] is cast to Type, and the result is thatType.IsAssignableFrom(classType), converted
      // to the binder's return type. For example, IsKindOf(typeof(Curve)) on a Line id gives true
      // when Line's runtime type derives from Curve.
      Expression body = Expression.Convert(Expression.Call(Expression.Convert(args[0].Expression, typeof(Type)),
                                                           assignableFromMethod, classExpression), 
                                           binder.ReturnType);

      // A restriction of constant true places no condition on the receiver or the arguments.
      return new DynamicMetaObject(body, BindingRestrictions.GetExpressionRestriction(Expression.Constant(true)));
    }
    /// <summary>
    /// These reflection handles are looked up once and reused by HandleIsKindOf and by the
    /// restriction built in BindConvert.
    /// </summary>
    public static System.Reflection.PropertyInfo objectClassProperty = typeof(ObjectId).GetProperty("ObjectClass");
    public static System.Reflection.MethodInfo getRuntimeTypeMethod = typeof(Autodesk.AutoCAD.Runtime.RXClass).GetMethod("GetRuntimeType");
    public static System.Reflection.MethodInfo assignableFromMethod = typeof(System.Type).GetMethod("IsAssignableFrom");

    public override System.Dynamic.DynamicMetaObject BindInvokeMember(System.Dynamic.InvokeMemberBinder binder, 
                                                                      System.Dynamic.DynamicMetaObject[] args)
    {
      // IsKindOf is caught before method lookup, so it works even when the class type has no
      // method of that name.
      if (String.Compare("IsKindOf", binder.Name, binder.IgnoreCase) == 0)
      {
        return HandleIsKindOf(binder, args);
      }

      ObjectId id = (ObjectId)Value;
      // Methods are looked up on the runtime type of this particular id's class, found at bind
      // time.
      System.Reflection.MethodInfo[] methodNames = id.ObjectClass.GetRuntimeType().GetMethods();

      Predicate predicate = new Predicate(binder, args);

      // First throws InvalidOperationException when no method matches both the name and the
      // argument count.
      System.Reflection.MethodInfo m = methodNames.Where(predicate.predicate).First();
      
      System.Reflection.ParameterInfo[] parameters = m.GetParameters();

      // outArguments holds the call's arguments. An out parameter gets a fresh local, and any
      // other argument is converted to its parameter type.
      Expression [] outArguments = new Expression[args.Length];
      List<ParameterExpression> variableList = new List<ParameterExpression>();
      List<Expression> statements = new List<Expression>();
      for (int i = 0; i < args.Length; ++i)
      {
        if (parameters[i].IsOut)
        {
          // An out parameter's type is a by-ref type, so GetElementType gives the plain type for
          // the local.
          ParameterExpression variable = Expression.Variable(parameters[i].ParameterType.GetElementType());
          variableList.Add(variable);
          outArguments[i] = variable;
          // After the call, the local's value is assigned back into the caller's argument
          // expression, converted to that expression's type.
          statements.Add(Expression.Assign(args[i].Expression, Expression.Convert(variable, args[i].Expression.Type)));
        }
        else
        {
          outArguments[i] = Expression.Convert(args[i].Expression, parameters[i].ParameterType);
        }
        // Statements keep argument order, so a Close for an argument follows any copy-back queued
        // for the same or an earlier argument.
        if (parameters[i].GetCustomAttributes(typeof(DynamicMustCloseAttribute), false).Length > 0)
          statements.Add(Expression.Call(Expression.Convert(args[i].Expression, typeof(DBObject)), typeof(DBObject).GetMethod("Close")));
      }

      Expression [] invocationList = new Expression[1];

      // The method is called on obj, converted to the method's declaring type.
      invocationList[0] = Expression.Call(Expression.Convert(obj, m.DeclaringType), m, outArguments);

      // The out variables are declared around the whole rule below, so the copy-back block sees
      // the same variables as the call.
      BlockExpression body = Expression.Block(invocationList);

      // Names starting with "Get" or "Has" default to ForRead, and all others to ForWrite. An
      // OpenModeAttribute on the method, inherited ones included, overrides this. For example,
      // "GetPoint" gives ForRead and "SetPoint" gives ForWrite.
      OpenMode openMode = m.Name.StartsWith("Get") || m.Name.StartsWith("Has") ? OpenMode.ForRead : OpenMode.ForWrite;

      object[] atts = m.GetCustomAttributes(typeof(OpenModeAttribute), true);

      if (atts.Length > 0)
      {
        openMode = ((OpenModeAttribute)atts[0]).OpenMode;
      }

      // When no parameter is out or marked DynamicMustClose, null is passed, so nothing extra runs
      // after the call.
      BlockExpression block = statements.Count > 0 ? Expression.Block(statements) : null;

      DynamicMetaObject rule = CreateWrapper(body, block, openMode);
      return new DynamicMetaObject(Expression.Block(variableList, rule.Expression), rule.Restrictions);
    }

    /// <summary>
    /// Overload without statements to run after the body, used by the property and indexer binders.
    /// </summary>
    public DynamicMetaObject CreateWrapper(Expression body, OpenMode openMode)
    {
      return CreateWrapper(body, null, openMode);
    }

    public override System.Dynamic.DynamicMetaObject BindGetMember(System.Dynamic.GetMemberBinder binder)
    {
      ObjectId id = (ObjectId)Value;
      Type metaType = id.ObjectClass.GetRuntimeType();
      // GetProperty matches the name case-sensitively, whatever binder.IgnoreCase says. An unknown
      // name leaves pi null, and reading pi.DeclaringType then throws NullReferenceException.
      System.Reflection.PropertyInfo pi = metaType.GetProperty(binder.Name);
      return CreateWrapper(Expression.MakeMemberAccess(Expression.Convert(obj, pi.DeclaringType), 
                                                       metaType.GetProperty(binder.Name)),
                           OpenMode.ForRead);
    }
    
    /// <summary>
    /// Every body handed to CreateWrapper reads the object through this single static variable, not
    /// through the id.
    /// </summary>
    public static ParameterExpression obj = Expression.Variable(typeof(DBObject), "obj");

    public override DynamicMetaObject BindSetMember(SetMemberBinder binder, DynamicMetaObject value)
    {
      ObjectId objectId = (ObjectId)Value;

      System.Reflection.PropertyInfo pi = objectId.ObjectClass.GetRuntimeType().GetProperty(binder.Name);
      // The value is converted to the property type, as the indexer setter below also does.
      return CreateWrapper(Expression.Assign(Expression.MakeMemberAccess(Expression.Convert(obj, pi.DeclaringType), pi), 
                                             Expression.Convert(value.Expression, pi.PropertyType)), 
                           OpenMode.ForWrite);
    }

    public override DynamicMetaObject BindGetIndex(GetIndexBinder binder, DynamicMetaObject[] indexes)
    {
      ObjectId objectId = (ObjectId)Value;

      // The indexer is the property named "Item". Each index is converted to the type of the index
      // parameter at the same position, so more indexes than parameters throws
      // IndexOutOfRangeException.
      System.Reflection.PropertyInfo pi = objectId.ObjectClass.GetRuntimeType().GetProperty("Item");

      Expression [] t = new Expression[indexes.Length];
      for (int i = 0; i < indexes.Length; ++i)
      {
        t[i] = Expression.Convert(indexes[i].Expression, pi.GetIndexParameters()[i].ParameterType);
      }
      // Reading an indexer opens the object ForRead, and the setter below uses ForWrite.
      return CreateWrapper(Expression.MakeIndex(Expression.Convert(obj, pi.DeclaringType), pi, t), OpenMode.ForRead);
    }

    public override DynamicMetaObject BindSetIndex(SetIndexBinder binder, DynamicMetaObject[] indexes, DynamicMetaObject value)
    {
      ObjectId objectId = (ObjectId)Value;

      System.Reflection.PropertyInfo pi = objectId.ObjectClass.GetRuntimeType().GetProperty("Item");

      Expression[] t = new Expression[indexes.Length];
      for (int i = 0; i < indexes.Length; ++i)
      {
        t[i] = Expression.Convert(indexes[i].Expression, pi.GetIndexParameters()[i].ParameterType);
      }

      return CreateWrapper(Expression.Assign(Expression.MakeIndex(Expression.Convert(obj, pi.DeclaringType), pi, t), 
                                             Expression.Convert(value.Expression, pi.PropertyType)), 
                           OpenMode.ForWrite);
    }

    public override DynamicMetaObject BindConvert(ConvertBinder binder)
    {
      ObjectId objectId = (ObjectId)Value;
      
      // A class whose runtime type does not implement IEnumerable falls back to the base
      // conversion.
      if (objectId.ObjectClass.GetRuntimeType().GetInterface("System.Collections.IEnumerable") == null)
        return base.BindConvert(binder);
      Type[] types = { typeof(ObjectId) };
      Expression[] args = { Expression.Convert(Expression, typeof(ObjectId)) };
      // The result is new EnumerableProxy(id). The object is not opened until enumeration begins.
      NewExpression newExpression = Expression.New(typeof(EnumerableProxy).GetConstructor(types), args);
      // The restriction checks that the expression is an ObjectId whose class is enumerable.
      BindingRestrictions restrictions = BindingRestrictions.GetTypeRestriction(Expression, typeof(ObjectId))
        .Merge(BindingRestrictions.GetExpressionRestriction(
          Expression.Call(Expression.Constant(typeof(IEnumerable)), assignableFromMethod,
                          Expression.Call(Expression.MakeMemberAccess(Expression.Convert(Expression, typeof(ObjectId)), objectClassProperty),
                                          getRuntimeTypeMethod))));
      return new DynamicMetaObject(newExpression, restrictions);
    }

    /// <summary>
    /// Forwards the enumerator calls to a wrapped enumerator while owning the container it came
    /// from, so disposing the enumerator also disposes the container.
    /// </summary>
    public class EnumeratorProxy : IDisposable, IEnumerator<object>
    {
      private IEnumerator m_enumerator;
      private IDisposable m_container;

      public EnumeratorProxy(IEnumerator e, DBObject container)
      {
        m_enumerator = e;
        m_container = container;
      }

      public virtual object Current
      {
        get
        {
          return m_enumerator.Current;
        }
      }

      [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
      public virtual bool MoveNext()
      {
        return m_enumerator.MoveNext();
      }

      public virtual void Reset()
      {
        m_enumerator.Reset();
      }

      private void ReleaseResources()
      {
        // The enumerator is released before its container, because it was obtained from that
        // container.
        IDisposable disposable = m_enumerator as IDisposable;
        if (disposable != null)
          disposable.Dispose();
        IDisposable disposable1 = m_container;
        if (disposable1 != null)
          disposable1.Dispose();
      }

      /// <summary>
      /// With disposing false nothing is released, and the class has no finalizer that would call
      /// it that way.
      /// </summary>
      protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
      {
        if (disposing)
          this.ReleaseResources();
      }

      public void Dispose()
      {
        this.Dispose(true);
        System.GC.SuppressFinalize(this);
      }

    }

    /// <summary>
    /// Holds only the id, so one proxy can be enumerated several times, each time with its own open
    /// and dispose.
    /// </summary>
    public class EnumerableProxy : IEnumerable<object>
    {
      private ObjectId m_id;

      public EnumerableProxy(ObjectId id)
      {
        m_id = id;
      }

      public System.Collections.IEnumerator GetEnumerator()
      {
        // Each enumeration opens the object ForRead afresh. The caller must dispose the returned
        // enumerator, as foreach does, to dispose the container again.
        DBObject container = (DBObject) this.m_id.Open(OpenMode.ForRead, false, false);
        return new DbObjectProxy.EnumeratorProxy(((IEnumerable)container).GetEnumerator(), container);
      }

      /// <summary>
      /// Same as GetEnumerator but typed; the explicit IEnumerable&lt;object&gt; implementation
      /// below routes here.
      /// </summary>
      public virtual IEnumerator<object> GetEnumerator2()
      {
        DBObject container = (DBObject) this.m_id.Open(OpenMode.ForRead, false, false);
        return new DbObjectProxy.EnumeratorProxy(((IEnumerable)container).GetEnumerator(), container);
      }

      IEnumerator<object> System.Collections.Generic.IEnumerable<object>.GetEnumerator()
      {
        return this.GetEnumerator2();
      }

    }

    public override IEnumerable<string> GetDynamicMemberNames()
    {
      // The base returns no names, so no members are offered for dynamic member discovery.
      return base.GetDynamicMemberNames();
    }

  }
