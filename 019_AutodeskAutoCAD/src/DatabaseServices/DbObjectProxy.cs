/*
 * Lets `dynamic` code call methods, read and write properties, use indexers and convert values on
 * a wrapped database object id or sub-object, without opening the object by hand. At bind time,
 * DbObjectProxy looks up the member by reflection on the object's runtime type and builds an
 * expression tree. Every tree goes through CreateWrapper. It resolves the subject to an id and an
 * optional sub-object, opens the object, runs the body against the shared objectToCall variable,
 * and then closes the object. It commits only if the body finished, and it rewraps any DBObject or
 * ISubObject result. Binding restrictions come from GetIsKindOfExpression, which checks the
 * subject's runtime class each time a cached rule is reused. Converting to an enumerable returns
 * an EnumerableProxy, which opens the object for each enumeration and closes it when disposed.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using Autodesk.AutoCAD.Runtime;
using System.Collections;
using System.Collections.Generic;
using System.Dynamic;
using System.Reflection;
using System.Diagnostics;

namespace Autodesk.AutoCAD.DatabaseServices
{
    /// <summary>
    /// Marker attribute that can be applied only to parameters and has no state, so only its
    /// presence on a parameter carries meaning.
    /// </summary>
    [AttributeUsage(AttributeTargets.Parameter)]
    public sealed class DynamicMustCloseAttribute : Attribute
    {
        public DynamicMustCloseAttribute()
        {
        }
    }

    /// <summary>
    /// Meta-object whose Value is always one of the three kinds accepted by its constructors: a
    /// DynamicSubObject, an ObjectId or a DynamicObjectId. It starts with empty restrictions, and
    /// each Bind override builds its own from a runtime type test.
    /// </summary>
    class DbObjectProxy : DynamicMetaObject
    {
        /// <summary>
        /// A single variable node shared by every generated rule. The bodies built in the Bind
        /// methods read the call target through it, and CreateWrapper declares it as a local of its
        /// own block, so a body only has meaning when it is placed inside a CreateWrapper block.
        /// </summary>
        static ParameterExpression objectToCall;
        /// <summary>
        /// Reflection handles for the members used when building trees, looked up once in the
        /// static constructor.
        /// </summary>
        static PropertyInfo objectClassProperty;
        static MethodInfo getRuntimeTypeMethod;
        static MethodInfo assignableFromMethod;
        static MethodInfo getTypeMethod;
        static ConstructorInfo dynamicObjectIdCtor_obj;
        static ConstructorInfo dynamicObjectIdCtor_id;
        static PropertyInfo dynamicObjectIdProp;
        static MethodInfo dynamicObjectIdOpen;
        static MethodInfo dynamicObjectIdClose;
        static ConstructorInfo dynamicSubObjectCtor;
        static PropertyInfo parentIdProperty;
        static PropertyInfo subObjectProperty;
        static MethodInfo writeLineMethod;

        /// <summary>
        /// The lookups are by member name and signature, so renaming or re-signing any of these
        /// members breaks binding for every rule this class builds.
        /// </summary>
        static DbObjectProxy()
        {
            objectToCall = Expression.Variable(typeof(object), "objectToCall");
            objectClassProperty = typeof(ObjectId).GetProperty("ObjectClass");
            getRuntimeTypeMethod = typeof(Autodesk.AutoCAD.Runtime.RXClass).GetMethod("GetRuntimeType");
            assignableFromMethod = typeof(Type).GetMethod("IsAssignableFrom");
            getTypeMethod = typeof(object).GetMethod("GetType");
            // The (DBObject, bool) constructor turns a DBObject result back into a DynamicObjectId
            // after the call, while the ObjectId constructor below wraps a raw id subject before
            // opening.
            dynamicObjectIdCtor_obj = typeof(DynamicObjectId).GetConstructor(new Type[] { typeof(DBObject), typeof(bool) });
            dynamicObjectIdCtor_id = typeof(DynamicObjectId).GetConstructor(new Type[] { typeof(ObjectId) });
            dynamicObjectIdProp = typeof(DynamicObjectId).GetProperty("Id");
            dynamicObjectIdOpen = typeof(DynamicObjectId).GetMethod("Open");
            dynamicObjectIdClose = typeof(DynamicObjectId).GetMethod("Close");
            dynamicSubObjectCtor = typeof(DynamicSubObject).GetConstructor(new Type[] { typeof(ISubObject) });
            parentIdProperty = typeof(DynamicSubObject).GetProperty("ParentId");
            subObjectProperty = typeof(DynamicSubObject).GetProperty("SubObject");
            // Matches the public static WriteLine(string, object[]) exactly, so changing that
            // signature leaves this handle null.
            writeLineMethod = typeof(DbObjectProxy).GetMethod("WriteLine", new Type[] { typeof(string), typeof(object[]) });
        }

        /// <summary>
        /// Captures the binder and arguments so that the LINQ query in BindInvokeMember can filter
        /// members with a plain instance method.
        /// </summary>
        class Predicate
        {
            System.Dynamic.InvokeMemberBinder m_binder;
            DynamicMetaObject[] m_args;
            public Predicate(System.Dynamic.InvokeMemberBinder binder, DynamicMetaObject[] args)
            {
                m_binder = binder;
                m_args = args;
            }
            /// <summary>
            /// A member matches when its name equals the binder's name under the binder's case
            /// rule. For methods, the parameter count must also equal the argument count, while
            /// non-method members such as properties match on name alone.
            /// </summary>
            public bool predicate(MemberInfo m)
            {
                MethodInfo mi = m as MethodInfo;
                // For example, binder name "getvalue" with IgnoreCase true and one argument
                // matches GetValue(int) but rejects a two-parameter GetValue overload.
                if (string.Compare(m.Name, m_binder.Name, m_binder.IgnoreCase) == 0 &&
                    (mi == null || mi.GetParameters().Length == m_args.Length))
                    return true;
                return false;
            }   

        } // end class Predicate

        /// <summary>
        /// Builds id.ObjectClass.GetRuntimeType(), which gives the managed type of the object an id
        /// refers to without opening the object.
        /// </summary>
        static Expression CallGetRuntimeType(Expression id)
        {
            MethodInfo mi = getRuntimeTypeMethod;
            return Expression.Call(Expression.Property(id, objectClassProperty), mi);
        }

        /// <summary>
        /// Overload for a type known at bind time, used to build binding restrictions.
        /// </summary>
        static Expression GetIsKindOfExpression(Expression exp, Type type)
        {
            return GetIsKindOfExpression(exp, Expression.Constant(type));
        }

        /// <summary>
        /// Builds a bool-valued block that tests whether type is assignable from the subject's
        /// runtime type. The subject cases are tried in order. A DynamicObjectId uses the runtime
        /// class of its id, and a DynamicSubObject uses GetType of its SubObject. A raw boxed
        /// ObjectId uses its runtime class. Any other subject leaves the result false.
        /// </summary>
        static Expression GetIsKindOfExpression(Expression subject, Expression type)
        {
            // The flag starts false, so a subject of an unexpected kind yields false instead of
            // throwing.
            ParameterExpression validIdVariable = Expression.Variable(typeof(bool));
            ParameterExpression id = Expression.Variable(typeof(DynamicObjectId));
            ParameterExpression subObject = Expression.Variable(typeof(DynamicSubObject));
            // The same test serves both as the IsKindOf result and as a rule restriction. A cached
            // rule is therefore reused only while the subject's object is of the bound type or a
            // type derived from it.
            return Expression.Block(new ParameterExpression[] { validIdVariable, id },
            Trace("Start GetIsKindOfExpression subject={0}, type={1}", subject, type),
            Expression.Assign(validIdVariable, Expression.Constant(false)),
            Expression.Assign(id, Expression.TypeAs(subject, typeof(DynamicObjectId))),
            Expression.IfThenElse(
                Expression.ReferenceNotEqual(id, Expression.Constant(null)),
                Expression.Assign(validIdVariable, 
                    Expression.Call(type, assignableFromMethod, CallGetRuntimeType(Expression.Convert(id, typeof(ObjectId))))),
                Expression.Block(new ParameterExpression[] { subObject },
                    Expression.Assign(subObject, Expression.TypeAs(subject, typeof(DynamicSubObject))),
                    Expression.IfThenElse(
                        Expression.ReferenceNotEqual(subObject, Expression.Constant(null)),
                        Expression.Assign(validIdVariable, 
                            Expression.Call(type, assignableFromMethod, 
                                Expression.Call(Expression.Property(subObject, subObjectProperty), getTypeMethod))
                        ),
                        Expression.IfThen(
                            Expression.TypeIs(subject, typeof(ObjectId)),
                            Expression.Assign(validIdVariable,
                                Expression.Call(type, assignableFromMethod, 
                                    CallGetRuntimeType(Expression.Convert(subject, typeof(ObjectId))))
                            )
                        )
                    )
                )
            ),
            
            Trace("End GetIsKindOfExpression, return={0}", validIdVariable),
            validIdVariable);
        }

        /// <summary>
        /// Tests an argument by attempting Expression.Convert to the parameter type and returning
        /// true, with InvalidCastException mapped to false. Whatever the conversion accepts passes,
        /// including user-defined conversions. For example, an object-typed expression holding a
        /// boxed int converted to long is an unbox, so it fails and gives false.
        /// </summary>
        static Expression GetIsAssignableFromExpression(Expression exp, Type type)
        {
            return Expression.TryCatch(
                Expression.Block(
                    Expression.Convert(exp, type),
                    Expression.Constant(true)
                ),
                Expression.Catch(
                    typeof(InvalidCastException),
                    Expression.Constant(false))
            );
            
        }

        /// <summary>
        /// The first argument is cast to Type at run time, and the kind-of result is converted to
        /// the binder's return type. The restriction is the constant true, so the rule applies to
        /// any subject, because the test itself runs on every call. The object is never opened.
        /// </summary>
        DynamicMetaObject HandleIsKindOf(System.Dynamic.InvokeMemberBinder binder, DynamicMetaObject[] args)
        {
            Type returnType = binder.ReturnType;
            var convertType = Expression.Convert(args[0].Expression, typeof(Type));

            var call = Expression.Convert(GetIsKindOfExpression(Expression, convertType), returnType );

            BindingRestrictions restrictions = BindingRestrictions.GetExpressionRestriction(Expression.Constant(true));
            DynamicMetaObject retVal = new DynamicMetaObject(call, restrictions);
            return retVal;
        }

        /// <summary>
        /// Resolves the managed type at bind time from the current Value. A sub-object gives its
        /// own type. Otherwise the id, taken from a DynamicObjectId or by unboxing Value as
        /// ObjectId, gives its runtime class.
        /// </summary>
        Type GetUnderlyingType()
        {
            DynamicSubObject sub = Value as DynamicSubObject;
            if (sub != null)
            {
                Type retType = sub.SubObject.GetType();
                // Keeps this proxy reachable until the lookup through Value has finished. The same
                // KeepAlive pattern appears after the other Value- and Expression-based calls in
                // the file.
                GC.KeepAlive(this);
                return retType;
            }
            ObjectId idToCheck = new ObjectId();
            DynamicObjectId id2 = Value as DynamicObjectId;
            if (id2 != null)
            {
                idToCheck = id2.Id;
            }
            else
            {
                idToCheck = (ObjectId)Value;
            }

            Type ret = idToCheck.ObjectClass.GetRuntimeType();
            GC.KeepAlive(this);
            return ret;
        }

        // For debugging
        public static void WriteLine(string format, object[] arg)
        {
            // Forwards to Debug.WriteLine, which is conditional on the DEBUG symbol when this file
            // is compiled.
            Debug.WriteLine(format, arg);
        }

        /// <summary>
        /// Ignores its arguments and returns an empty expression, so the Trace calls placed
        /// throughout the trees add no work to compiled rules.
        /// </summary>
        static Expression Trace(string format, params Expression[] raw)
        {
            return Expression.Empty();
        }

        /// <summary>
        /// Resolves a subject into the id to open and the target to call. For a DynamicObjectId, id
        /// is the subject and toCall stays null, so callers then call the opened object. For a
        /// DynamicSubObject, id is its ParentId and toCall is its SubObject, so the parent is
        /// opened but the call goes to the sub-object. Any other subject is unboxed as ObjectId and
        /// wrapped in a new DynamicObjectId.
        /// </summary>
        static Expression AssignObjectToOpenAndCall(Expression subject, ParameterExpression id, ParameterExpression toCall)
        {
            ParameterExpression subObject = Expression.Variable(typeof(DynamicSubObject));
            // toCall is cleared first, so a value left from an earlier use of the same variable
            // cannot survive into a DynamicObjectId call.
            return Expression.Block(
                Expression.Assign(
                    id,
                    Expression.TypeAs(subject, typeof(DynamicObjectId))
                ),
                Expression.Assign(toCall, Expression.Constant(null)),
                Expression.IfThen(
                    Expression.ReferenceEqual(id, Expression.Constant(null)),
                    Expression.Block(new ParameterExpression[] { subObject },
                        Expression.Assign(
                            subObject,
                            Expression.TypeAs(subject, typeof(DynamicSubObject))
                        ),
                        Expression.IfThenElse(
                            Expression.ReferenceNotEqual(subObject, Expression.Constant(null)),
                            Expression.Block(
                                Expression.Assign(
                                    id,
                                    Expression.Property(subObject, parentIdProperty)
                                ),
                                Expression.Assign(
                                    toCall,
                                    Expression.Property(subObject, subObjectProperty)
                                )),
                            Expression.Assign(
                                id,
                                Expression.New(
                                    dynamicObjectIdCtor_id,
                                    Expression.Convert(subject, typeof(ObjectId)))
                                )
                        ))
                ),
                Trace("AssignObjectToOpenAndCall: subject= {0}, id = {1}, toCall={2}", subject, id, toCall));
        }

        /// <summary>
        /// Each constructor fixes the kind of Value, and GetUnderlyingType and
        /// AssignObjectToOpenAndCall handle exactly these three kinds.
        /// </summary>
        public DbObjectProxy(Expression expression, DynamicSubObject value) : base(expression, BindingRestrictions.Empty, value)
        {
        }

        public DbObjectProxy(Expression expression, ObjectId value) : base(expression, BindingRestrictions.Empty, value)
        {
        }

        public DbObjectProxy(Expression expression, DynamicObjectId value) : base(expression, BindingRestrictions.Empty, value)
        {
        }

        /// <summary>
        /// Restricts a rule to subjects, tested through this proxy's Expression, whose runtime
        /// class is type or derives from it. Passing the declaring type of the bound member lets
        /// one rule serve every class that inherits that member.
        /// </summary>
        BindingRestrictions GetTypeRestriction(Type type)
        {
            BindingRestrictions ret = BindingRestrictions.GetExpressionRestriction(GetIsKindOfExpression(Expression, type));
            GC.KeepAlive(this);
            return ret;
        }

        /// <summary>
        /// Restriction form of the conversion test, applied to each argument that is passed by
        /// value.
        /// </summary>
        static BindingRestrictions GetIsAssignableFromRestriction(Expression exp, Type type)
        {
            return BindingRestrictions.GetExpressionRestriction(GetIsAssignableFromExpression(exp, type));
        }

        /// <summary>
        /// Main rule builder, and the order of its steps matters. It resolves id and target, then
        /// opens id in openMode. If there is no sub-object target, it calls the opened DBObject.
        /// Body and epilogue run inside try, and finally closes id with commit set true only if
        /// both completed. An exception therefore closes the object without committing. The result
        /// of the block is toCall, typed object.
        /// </summary>
        public static DynamicMetaObject CreateWrapper(
            Expression subject,
            Expression body,
            Expression epilogue,
            OpenMode openMode,
            BindingRestrictions restrictions)
        {
            // A void body cannot be assigned, so it runs for its effect and toCall stays null,
            // which makes the dynamic call return null.
            bool voidReturn = body.Type == typeof(void);
            ParameterExpression toCall = Expression.Variable(typeof(object));
            // A missing epilogue becomes an empty expression so the try block always has a valid
            // statement there.
            if ( epilogue == null )
            {
                epilogue = Expression.Empty();
            }
            // attemptCommit turns true only as the last statement of the try block, which is how
            // the finally clause tells completion apart from an exception.
            ParameterExpression attemptCommit = Expression.Variable(typeof(bool), "commit");
            ParameterExpression id = Expression.Variable(typeof(DynamicObjectId), "id");
            ParameterExpression subObject = Expression.Variable(typeof(ISubObject), "subObject");
            ParameterExpression scratch = Expression.Variable(typeof(DBObject), "scratch");
            ParameterExpression openObject = Expression.Variable(typeof(DBObject), "openObject");
            // An ISubObject result is wrapped in DynamicSubObject inside the try, before close. A
            // DBObject result is wrapped as DynamicObjectId(obj, true) after close, so the caller
            // gets a wrapper back instead of a raw object.
            return new DynamicMetaObject(
                Expression.Block(
                    new ParameterExpression[] { id, attemptCommit, openObject, toCall, subObject, scratch, objectToCall },
                    Trace("---Start call---"),
                    AssignObjectToOpenAndCall(subject, id, objectToCall),
                    Expression.Assign(
                        openObject,
                        Expression.Call(id, dynamicObjectIdOpen, Expression.Constant(openMode))
                    ),
                    Expression.IfThen(
                        Expression.ReferenceEqual(objectToCall, Expression.Constant(null)),
                        Expression.Assign(objectToCall, openObject)
                    ),
                    Expression.Assign(attemptCommit, Expression.Constant(false)),
                    Expression.TryFinally(
                        Expression.Block(
                            voidReturn ? body : Expression.Assign(toCall, Expression.Convert(body, toCall.Type)),
                            epilogue,
                            Expression.Assign(subObject, Expression.TypeAs(toCall, typeof(ISubObject))),
                            Expression.IfThen(
                                Expression.ReferenceNotEqual(subObject, Expression.Constant(null)),
                                Expression.Assign(toCall, Expression.New(dynamicSubObjectCtor, new Expression[] { subObject }))
                            ),
                            Expression.Assign(attemptCommit, Expression.Constant(true))
                        ),
                        Expression.Call(id, dynamicObjectIdClose, attemptCommit)),
                    Expression.Assign(scratch, Expression.TypeAs( toCall, typeof(DBObject))),
                    Expression.IfThen(
                        Expression.ReferenceNotEqual(scratch, Expression.Constant(null)),
                        Expression.Assign(toCall, Expression.New(dynamicObjectIdCtor_obj, scratch, Expression.Constant(true)))
                    ),
                    Trace("---End call---"),
                    toCall
                ),
                restrictions
            );
        }

        /// <summary>
        /// Instance form that uses this proxy's own Expression as the subject and no epilogue.
        /// </summary>
        DynamicMetaObject CreateWrapper(Expression body, OpenMode openMode, BindingRestrictions restrictions)
        {
            DynamicMetaObject ret = CreateWrapper(Expression, body, null, openMode, restrictions);
            GC.KeepAlive(this);
            return ret;
        }

        /// <summary>
        /// Finds the indexer's property name from the inherited DefaultMemberAttribute, which C#
        /// emits for a type with an indexer (carrying any IndexerName). It falls back to "Item",
        /// the C# default, when the attribute is absent.
        /// </summary>
        static String GetIndexerName(Type type)
        {
            object[] att = type.GetCustomAttributes(typeof(DefaultMemberAttribute), true);
            if(att.Length == 0)
            {
                return "Item";
            }
            return (att[0] as DefaultMemberAttribute).MemberName;
        }

        /// <summary>
        /// Declared parameter types, taken from reflection.
        /// </summary>
        static Type[] GetParameterTypes(ParameterInfo[] indexes)
        {
            Type[] types = new Type[indexes.Length];
            for (int i = 0; i < types.Length; ++i)
            {
                types[i] = indexes[i].ParameterType;
            }
            return types;
        }

        /// <summary>
        /// Actual argument types at bind time, taken from each LimitType. These are compared
        /// against declared types to choose an overload.
        /// </summary>
        static Type[] GetParameterTypes(DynamicMetaObject[] indexes)
        {
            Type[] types = new Type[indexes.Length];
            for (int i = 0; i < types.Length; ++i)
            {
                types[i] = indexes[i].LimitType;
            }
            return types;

        }

        /// <summary>
        /// Converts each index expression to the type at the same position in args, so args must
        /// have at least indexes.Length entries.
        /// </summary>
        static Expression[] GetConvertedIndexes(DynamicMetaObject[] indexes, Type[] args)
        {
            Expression[] ret = new Expression[indexes.Length];
            for(int i = 0; i < ret.Length; ++i)
            {
                Type type = args[i];
                UnaryExpression arg = Expression.Convert(indexes[i].Expression, type);
                ret[i] = arg;
            }
            return ret;
        }

        /// <summary>
        /// Finds the indexer on the underlying type and builds a get or set rule. GetProperty by
        /// name alone throws AmbiguousMatchException when several indexer overloads exist. In that
        /// case, the overload is chosen by the exact argument LimitTypes. For example, with
        /// this[int] and this[string], indexing with "A" gives args {string} and selects the string
        /// indexer.
        /// </summary>
        DynamicMetaObject BindIndexWorker(DynamicMetaObjectBinder binder, DynamicMetaObject[] indexes, bool setter, DynamicMetaObject value)
        {
            Type t = GetUnderlyingType();
            string indexerName = GetIndexerName(t);
            PropertyInfo indexer = null;
            Type[] args = null;
            try
            {
                indexer = t.GetProperty(indexerName);
                args = GetParameterTypes(indexer.GetIndexParameters());
            }
            catch (AmbiguousMatchException)
            {
                args = GetParameterTypes(indexes);
                indexer = t.GetProperty(indexerName, args);
            }
            // The setter converts the value to the property type, assigns through the indexer, and
            // opens the object ForWrite. The result is the assigned value.
            if (setter)
            {
                BindingRestrictions restriction = GetTypeRestriction(indexer.DeclaringType);
                Expression assignExpression = Expression.Convert(value.Expression, indexer.PropertyType);
                Expression[] convertedIndexes = GetConvertedIndexes(indexes, args);
                var ret2 = CreateWrapper(Expression.Assign(
                            Expression.MakeIndex(Expression.Convert(objectToCall, indexer.DeclaringType), indexer, convertedIndexes),
                            assignExpression
                        ), OpenMode.ForWrite, restriction);
                GC.KeepAlive(this);
                return ret2;


            }
            // The getter opens ForRead and restricts on the indexer's declaring type, as the
            // setter does.
            BindingRestrictions restrictions = GetTypeRestriction(indexer.DeclaringType);
            Expression[] indexerArgs = GetConvertedIndexes(indexes, args);
            var ret = CreateWrapper(Expression.MakeIndex(
                        Expression.Convert(objectToCall, indexer.DeclaringType),
                        indexer,
                        indexerArgs),
                    OpenMode.ForRead,
                    restrictions
                );
            GC.KeepAlive(this);
            return ret;
        }

        /// <summary>
        /// This override and the similar ones below defer to DynamicMetaObject, whose default hands
        /// the operation to the binder's fallback. Those operations therefore behave as if the
        /// proxy did not support them.
        /// </summary>
        public override DynamicMetaObject BindUnaryOperation(UnaryOperationBinder binder)
        {
            return base.BindUnaryOperation(binder);
        }

        public override DynamicMetaObject BindBinaryOperation(BinaryOperationBinder binder, DynamicMetaObject arg)
        {
            return base.BindBinaryOperation(binder, arg);
        }

        public override DynamicMetaObject BindCreateInstance(CreateInstanceBinder binder, DynamicMetaObject[] args)
        {
            return base.BindCreateInstance(binder, args);
        }

        public override DynamicMetaObject BindDeleteIndex(DeleteIndexBinder binder, DynamicMetaObject[] indexes)
        {
            return base.BindDeleteIndex(binder, indexes);
        }

        public override DynamicMetaObject BindDeleteMember(DeleteMemberBinder binder)
        {
            return base.BindDeleteMember(binder);
        }

        public override DynamicMetaObject BindInvoke(InvokeBinder binder, DynamicMetaObject[] args)
        {
            return base.BindInvoke(binder, args);
        }

        /// <summary>
        /// Invokes a method or property getter on the wrapped object. Candidates are matched by
        /// name and arity. A single match is used directly. Among several, the first whose
        /// parameter types equal the argument LimitTypes is chosen, otherwise the first candidate.
        /// Arguments are then adapted for out and by-ref passing, and the open mode is picked
        /// before CreateWrapper builds the rule.
        /// </summary>
        public override DynamicMetaObject BindInvokeMember(InvokeMemberBinder binder, DynamicMetaObject[] args)
        {
            // IsKindOf is intercepted before any reflection, so it works on every subject and
            // never opens the object.
            if (string.Compare("IsKindOf", binder.Name, binder.IgnoreCase) == 0)
            {
                return HandleIsKindOf(binder, args);
            }
            Type runtimeType = GetUnderlyingType();
            var allMembers = runtimeType.GetMembers();
            MethodInfo calledMethod = null;

            Predicate predicate = new Predicate(binder, args);
            var memberNames = from member in allMembers where (predicate.predicate(member)) select member;

            PropertyInfo called = null;
            int cnt = memberNames.Count();
            // With no candidate, the call goes to the base class, which produces the binder's
            // fallback.
            if (cnt == 0)
            {
                return base.BindInvokeMember(binder, args);
            }
            // A single property match is called through its getter, and a non-null called later
            // forces ForRead.
            if (cnt == 1)
            {
                MemberInfo mm = memberNames.First();
                called = mm as PropertyInfo;
                if (called != null)
                {
                    calledMethod = called.GetGetMethod();
                }
                else
                {
                    calledMethod = mm as MethodInfo;
                }
            }
            else
            {
                // Exact type match: with Foo(int) and Foo(double) called with a boxed double,
                // argTypes is {double}, so Foo(double) is chosen.
                foreach (MemberInfo mm in memberNames)
                {
                    MethodInfo mi = mm as MethodInfo;
                    Type[] paramTypes = GetParameterTypes(mi.GetParameters());
                    Type[] argTypes = GetParameterTypes(args);
                    bool isall = true;
                    for (int i = 0; i < paramTypes.Length; ++i)
                    {
                        if (paramTypes[i] != argTypes[i])
                        {
                            isall = false;
                            break;
                        }
                    }
                    if (isall)
                    {
                        calledMethod = mi;
                        break;

                    }
                }
                // With no exact match, the first candidate is used, and argument conversion is
                // left to the run-time Convert expressions.
                if (calledMethod == null)
                {
                    calledMethod = memberNames.First() as MethodInfo;
                }
            }

            ParameterInfo[] parameters = calledMethod.GetParameters();
            Expression[] callArgs = new Expression[args.Length];
            List<ParameterExpression> vars = new List<ParameterExpression>();
            List<Expression> epilogue = new List<Expression>();

            BindingRestrictions restrictions = GetTypeRestriction(calledMethod.DeclaringType);

            for (int i = 0; i < args.Length; ++i)
            {
                // An out parameter gets a local of its element type, which is passed in its place.
                // The epilogue then copies the local back into the caller's argument expression
                // after the call, so the out value reaches the dynamic caller.
                if (parameters[i].IsOut)
                {
                    ParameterExpression arg = Expression.Variable(parameters[i].ParameterType.GetElementType());
                    vars.Add(arg);
                    callArgs[i] = arg;

                    Expression convert = Expression.Convert(arg, args[i].Expression.Type);
                    Expression target = args[i].Expression;
                    epilogue.Add(Expression.Assign(target, convert));
                }
                else
                {
                    Expression calledArg = args[i].Expression;
                    // When the caller passes a value-type argument by reference, it is copied into
                    // a local of its LimitType, and the rule is restricted to that exact type.
                    // Other arguments are restricted by the conversion test against the parameter
                    // type.
                    if (((ParameterExpression)calledArg).IsByRef && parameters[i].ParameterType.IsValueType)
                    {
                        ParameterExpression arg = Expression.Variable(args[i].LimitType);
                        vars.Add(arg);
                        calledArg = Expression.Assign(arg, Expression.Convert(calledArg, args[i].LimitType));
                        restrictions = restrictions.Merge(BindingRestrictions.GetTypeRestriction(args[i].Expression, args[i].LimitType));
                    }
                    else
                    {
                        restrictions = restrictions.Merge(GetIsAssignableFromRestriction(args[i].Expression, parameters[i].ParameterType));
                    }
                    Expression convertedArg = Expression.Convert(calledArg, parameters[i].ParameterType);
                    callArgs[i] = convertedArg;
                }
                // For a parameter marked CallerMustCloseAttribute, the epilogue disposes that
                // argument as a DBObject after the call, still inside the try and before the
                // object is closed.
                if(parameters[i].GetCustomAttributes(typeof(CallerMustCloseAttribute), false).Length != 0)
                {
                    MethodInfo m = typeof(DBObject).GetMethod( "Dispose"  /* NOXLATE */);
                    Expression arg = Expression.Convert(args[i].Expression, typeof(DBObject));
                    epilogue.Add(Expression.Call(arg, m));
                }
            }
            Expression[] bodyArgs = new Expression[2];
            Expression[] traceargs = { Expression.Constant(calledMethod.Name), objectToCall };
            bodyArgs[0] = Trace("BindInvokeMember Name={0}, ObjectToCall={1}", traceargs);
            bodyArgs[1] = Expression.Call(
                    Expression.Convert(objectToCall, calledMethod.DeclaringType), calledMethod, callArgs);

            // The out and by-ref locals are declared around the whole rule below, so the epilogue
            // that copies them back sees the same variables as the call.
            BlockExpression body = Expression.Block(bodyArgs);

            // Opens ForRead for property getters and for methods whose names start with "Get" or
            // "Has" (ordinal, case-sensitive). Every other method opens ForWrite. For example,
            // GetValue and HasValue read, while SetValue writes.
            OpenMode openMode = OpenMode.ForRead;
            if (called == null &&
                !calledMethod.Name.StartsWith("Get", StringComparison.Ordinal) && !calledMethod.Name.StartsWith("Has", StringComparison.Ordinal))
            {
                openMode = OpenMode.ForWrite;
            }

            // An OpenModeAttribute on the method, including an inherited one, overrides the
            // name-based choice.
            object[] modeAttr = calledMethod.GetCustomAttributes(typeof(OpenModeAttribute), true);
            if (modeAttr.Length > 0)
            {
                openMode = ((OpenModeAttribute)modeAttr[0]).OpenMode;
            }
            BlockExpression bodyepilogue;
            // An empty epilogue is passed as null, and CreateWrapper turns it into an empty
            // expression.
            if (epilogue.Count > 0)
            {
                bodyepilogue = Expression.Block(epilogue);
            }
            else
            {
                bodyepilogue = null;
            }
            var ret = CreateWrapper(Expression, body, bodyepilogue, openMode, restrictions);
            ret = new DynamicMetaObject(Expression.Block(vars, ret.Expression), ret.Restrictions);
            GC.KeepAlive(this);
            return ret;
        }

        /// <summary>
        /// Binds only public properties found by case-sensitive name. Fields and missing names go
        /// to the base fallback. The property is read with the object opened ForRead.
        /// </summary>
        public override DynamicMetaObject BindGetMember(GetMemberBinder binder)
        {
            Type t = GetUnderlyingType();
            string name = binder.Name;

            PropertyInfo getter = t.GetProperty(name);
            if (getter == null)
            {
                return base.BindGetMember(binder);
            }
            BindingRestrictions restriction = GetTypeRestriction(getter.DeclaringType);
            Expression[] traceargs = { Expression.Constant(getter.Name), objectToCall };

            var ret = this.CreateWrapper(Expression.Block(
                    Trace("BindGetMember Name={0}, ObjectToCall={1}", traceargs),
                    Expression.MakeMemberAccess(Expression.Convert(objectToCall, getter.DeclaringType), getter)),
                OpenMode.ForRead,
                restriction
            );
            GC.KeepAlive(this);
            return ret;
        }

        /// <summary>
        /// Writes a property with the object opened ForWrite, after converting the value to the
        /// property type. The assignment expression yields the value, which becomes the call's
        /// result and is rewrapped if it is a DBObject.
        /// </summary>
        public override DynamicMetaObject BindSetMember(SetMemberBinder binder, DynamicMetaObject value)
        {
            Type t = GetUnderlyingType();
            string name = binder.Name;
            
            PropertyInfo setter = t.GetProperty(name);
            if (setter == null)
            {
                return base.BindSetMember(binder, value);
            }
            BindingRestrictions restriction = GetTypeRestriction(setter.DeclaringType);
            UnaryExpression assignedValue = Expression.Convert(value.Expression, setter.PropertyType);
            Expression[] traceargs = { Expression.Constant(setter.Name), objectToCall };

            var ret = this.CreateWrapper(Expression.Block(
                    Trace("BindSetMember Name={0}, ObjectToCall={1}", traceargs),
                    Expression.Assign(
                        Expression.MakeMemberAccess(Expression.Convert(objectToCall, setter.DeclaringType), setter),
                        assignedValue)),
                OpenMode.ForWrite,
                restriction
            );
            GC.KeepAlive(this);
            return ret;
        }

        /// <summary>
        /// Indexer reads and writes both go through BindIndexWorker, and only the setter flag and
        /// value differ.
        /// </summary>
        public override DynamicMetaObject BindGetIndex(GetIndexBinder binder, DynamicMetaObject[] indexes)
        {
            return BindIndexWorker(binder, indexes, false, null);
        }

        public override DynamicMetaObject BindSetIndex(SetIndexBinder binder, DynamicMetaObject[] indexes, DynamicMetaObject value)
        {
            return BindIndexWorker(binder, indexes, true, value);
        }

        /// <summary>
        /// Conversion is restricted by the underlying type. Converting an enumerable object to an
        /// IEnumerable type returns an EnumerableProxy over the id and the optional sub-object
        /// target, without opening anything yet. Converting to ObjectId yields the id, but a
        /// sub-object subject throws InvalidCastException because it has no id of its own. Every
        /// other target goes to the binder's fallback.
        /// </summary>
        public override DynamicMetaObject BindConvert(ConvertBinder binder)
        {
            Type t = GetUnderlyingType();
            BindingRestrictions restrictions = GetTypeRestriction(t);
            if (typeof(IEnumerable).IsAssignableFrom(binder.Type))
            {
                if (typeof(IEnumerable).IsAssignableFrom(t))
                {
                    ParameterExpression id = Expression.Variable(typeof(DynamicObjectId));
                    ParameterExpression collection = Expression.Variable(typeof(object));
                    return new DynamicMetaObject(
                        Expression.Block(new ParameterExpression[] { id, collection },
                            Trace("BindConvert binder (1). binderType={0}, type={1}", Expression.Constant(binder.Type), Expression.Constant(t)),
                            AssignObjectToOpenAndCall(Expression, id, collection),
                            Expression.New(typeof(EnumerableProxy).GetConstructor(new Type[] { typeof(DynamicObjectId), typeof(object) }), id, collection)),
                        restrictions
                    );

                }
            }
            if (binder.Type == typeof(ObjectId))
            {
                ParameterExpression id = Expression.Variable(typeof(DynamicObjectId));
                ParameterExpression subObject = Expression.Variable(typeof(object));
                return new DynamicMetaObject(
                    Expression.Block(new ParameterExpression[] { id, subObject },
                        Trace("BindConvert binder (2). binderType={0}, type={1}", Expression.Constant(binder.Type), Expression.Constant(t)),
                        AssignObjectToOpenAndCall(Expression, id, subObject),
                        Expression.IfThen(
                            Expression.ReferenceNotEqual(subObject, Expression.Constant(null)),
                            Expression.Throw(Expression.New(typeof(InvalidCastException)))
                        ),
                        Expression.Convert(id, typeof(ObjectId))),
                    restrictions
                );

            }
            return binder.FallbackConvert(this);
        }

        /// <summary>
        /// Defers to the base, which reports no dynamic member names.
        /// </summary>
        public override IEnumerable<string> GetDynamicMemberNames()
        {
            return base.GetDynamicMemberNames();
        }

        /// <summary>
        /// Forwards enumeration to the inner enumerator. On dispose, it also disposes the container
        /// it was given, which closes the object opened for the enumeration, so a foreach loop
        /// closes the object when the loop ends.
        /// </summary>
        class EnumeratorProxy : IEnumerator<object>
        {
            IEnumerator m_enumerator;
            IDisposable m_container;

            public EnumeratorProxy(IEnumerator e, IDisposable container)
            {
                m_enumerator = e;
                m_container = container;
            }

            public virtual object Current
            {
                get
                {
                    object ret = m_enumerator.Current;
                    GC.KeepAlive(this);
                    return ret;
                }
            }

            public virtual bool MoveNext()
            {
                bool ret = m_enumerator.MoveNext();
                GC.KeepAlive(this);
                return ret;
            }

            public virtual void Reset()
            {
                m_enumerator.Reset();
                GC.KeepAlive(this);
            }

            /// <summary>
            /// Disposes the inner enumerator first, then the container, so the object stays open
            /// until enumeration state is released.
            /// </summary>
            protected virtual void Dispose(bool A_0)
            {
                if (A_0)
                {
                    IDisposable d = m_enumerator as IDisposable;
                    if (d != null)
                    {
                        d.Dispose();
                    }
                    d = m_container;
                    if (d != null)
                    {
                        d.Dispose();
                    }
                    GC.KeepAlive(this);

                }
            }
            public void Dispose()
            {
                Dispose(true);
                GC.SuppressFinalize(this);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Enumerable view of an id with an optional sub-object target. Each GetEnumerator opens
        /// the object ForRead. It enumerates the target when one is set, otherwise the opened
        /// object. It passes itself as the container, so disposing the enumerator closes the
        /// object.
        /// </summary>
        class EnumerableProxy : IEnumerable<object>, IDisposable
        {
            DynamicObjectId m_id;
            object m_toCall;

            public EnumerableProxy(DynamicObjectId id, object toCall)
            {
                m_id = id;
                m_toCall = toCall;
            }

            /// <summary>
            /// This public non-generic method also implements IEnumerable.GetEnumerator. The parent
            /// object is opened even when a sub-object target is enumerated.
            /// </summary>
            public IEnumerator GetEnumerator()
            {
                object x = m_id.Open(OpenMode.ForRead);
                object y = m_toCall;
                if (y != null)
                {
                    x = y;
                }
                return new EnumeratorProxy(((IEnumerable)x).GetEnumerator(), this);
            }

            public virtual IEnumerator<object> GetEnumerator2()
            {
                object x = m_id.Open(OpenMode.ForRead);
                object y = m_toCall;
                if (y != null)
                {
                    x = y;
                }
                return new EnumeratorProxy(((IEnumerable)x).GetEnumerator(), this);
            }

            /// <summary>
            /// The generic interface method delegates to GetEnumerator2, which has the same body as
            /// the non-generic version.
            /// </summary>
            IEnumerator<object> IEnumerable<object>.GetEnumerator()
            {
                return this.GetEnumerator2();
            }

            /// <summary>
            /// Closes the id with commit true, which ends one open made by GetEnumerator.
            /// </summary>
            protected virtual void Dispose(bool A_0)
            {
                if (A_0)
                {
                    m_id.Close(true);
                    GC.KeepAlive(this);

                }
            }

            public void Dispose()
            {
                Dispose(true);
                GC.SuppressFinalize(this);
                GC.KeepAlive(this);
            }
        }

    }
}
