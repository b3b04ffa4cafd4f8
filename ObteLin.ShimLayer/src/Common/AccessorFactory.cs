using System.Linq;
using System.Linq.Expressions;
using System.Reflection;

namespace ObteLin.ShimLayer.Common;

/// <summary>
/// Builds the delegates through which the wrappers reach compiler members by name. The delegate
/// type says which member is meant: its parameters (after the receiver, for instance members) and
/// its result pick the overload, with each wrapper standing for the type it wraps and each shim
/// enum for the compiler enum of its name. Values cross in both directions converted: wrappers are
/// unwrapped and wrapped, enums go by underlying value, arrays, immutable arrays, dictionaries,
/// separated lists and callbacks element by element.
/// Creating a delegate never fails: when the type or a matching member is missing, the delegate
/// throws InvalidOperationException when it is called.
/// </summary>
public static class AccessorFactory
{
    private const BindingFlags AnyMember = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

    /// <summary>
    /// An instance method; the delegate's first parameter is the receiver. A non-empty parameters
    /// list gives the type arguments of a generic method.
    /// </summary>
    public static TDelegate CreateMethod<TDelegate>(Type wrappedType, string methodName, params Type[] parameters)
        where TDelegate : Delegate =>
        Create<TDelegate>(wrappedType, methodName, parameters, isStatic: false, isProperty: false);

    /// <summary>
    /// An instance property getter; the delegate's only parameter is the receiver.
    /// </summary>
    public static TDelegate CreateProperty<TDelegate>(Type wrappedType, string propertyName)
        where TDelegate : Delegate =>
        Create<TDelegate>(wrappedType, propertyName, Type.EmptyTypes, isStatic: false, isProperty: true);

    public static TDelegate CreateStaticMethod<TDelegate>(Type wrappedType, string methodName, params Type[] parameters)
        where TDelegate : Delegate =>
        Create<TDelegate>(wrappedType, methodName, parameters, isStatic: true, isProperty: false);

    public static TDelegate CreateStaticProperty<TDelegate>(Type wrappedType, string propertyName)
        where TDelegate : Delegate =>
        Create<TDelegate>(wrappedType, propertyName, Type.EmptyTypes, isStatic: true, isProperty: true);

    private static TDelegate Create<TDelegate>(Type wrappedType, string name, Type[] typeArguments, bool isStatic, bool isProperty)
        where TDelegate : Delegate
    {
        var invoke = typeof(TDelegate).GetMethod("Invoke");
        var delegateParameters = invoke.GetParameters().Select(parameter => Expression.Parameter(parameter.ParameterType, parameter.Name)).ToArray();
        var body = wrappedType is null || isStatic == false && delegateParameters.Length == 0
            ? null
            : Bind(wrappedType, name, typeArguments ?? Type.EmptyTypes, isStatic, isProperty, delegateParameters, invoke.ReturnType);
        body ??= Expression.Throw(
            Expression.New(
                typeof(InvalidOperationException).GetConstructor([typeof(string)]),
                Expression.Constant($"'{wrappedType?.FullName ?? "(type not found)"}' has no member '{name}' of the shape {typeof(TDelegate)}.")),
            invoke.ReturnType);
        return Expression.Lambda<TDelegate>(body, delegateParameters).Compile();
    }

    /// <summary>
    /// Public members come before non-public ones, and within each the cheapest conversion wins; on
    /// a tie the most derived declaration does.
    /// </summary>
    private static Expression Bind(Type wrappedType, string name, Type[] typeArguments, bool isStatic, bool isProperty, ParameterExpression[] delegateParameters, Type returnType)
    {
        var receiver = isStatic ? null : delegateParameters[0];
        var arguments = isStatic ? delegateParameters : delegateParameters.Skip(1).ToArray();
        foreach (var isPublic in new[] { true, false })
        {
            Expression best = null;
            var bestCost = int.MaxValue;
            foreach (var method in Candidates(wrappedType, name, typeArguments, isStatic, isProperty, isPublic))
            {
                try
                {
                    var call = BindCall(method, receiver, arguments, returnType, out var cost);
                    if (call is not null && cost < bestCost)
                    {
                        best = call;
                        bestCost = cost;
                    }
                }
                catch (Exception error) when (error is ArgumentException or InvalidOperationException)
                {
                    // No conversion between these types exists; try the next candidate.
                }
            }

            if (best is not null)
            {
                return best;
            }
        }

        return null;
    }

    /// <summary>
    /// The type itself, then its base classes, then every interface it implements or extends.
    /// </summary>
    private static IEnumerable<MethodInfo> Candidates(Type wrappedType, string name, Type[] typeArguments, bool isStatic, bool isProperty, bool isPublic)
    {
        var levels = new List<Type>();
        for (var level = wrappedType; level is not null; level = level.BaseType)
        {
            levels.Add(level);
        }

        levels.AddRange(wrappedType.GetInterfaces());
        var flags = AnyMember | (isStatic ? BindingFlags.Static : BindingFlags.Instance);
        foreach (var level in levels)
        {
            var methods = isProperty
                ? level.GetProperties(flags).Where(property => property.Name == name && property.GetIndexParameters().Length == 0).Select(property => property.GetGetMethod(nonPublic: true))
                : level.GetMethods(flags).Where(method => method.Name == name);
            foreach (var method in methods)
            {
                if (method is null || method.IsPublic != isPublic)
                {
                    continue;
                }

                if (typeArguments.Length == 0)
                {
                    if (!method.IsGenericMethodDefinition)
                    {
                        yield return method;
                    }
                }
                else if (method.IsGenericMethodDefinition && method.GetGenericArguments().Length == typeArguments.Length)
                {
                    var closed = TryMakeGeneric(method, typeArguments);
                    if (closed is not null)
                    {
                        yield return closed;
                    }
                }
            }
        }
    }

    private static MethodInfo TryMakeGeneric(MethodInfo method, Type[] typeArguments)
    {
        try
        {
            return method.MakeGenericMethod(typeArguments);
        }
        catch (ArgumentException)
        {
            // The type arguments break the method's constraints.
            return null;
        }
    }

    private static Expression BindCall(MethodInfo method, ParameterExpression receiver, ParameterExpression[] arguments, Type returnType, out int cost)
    {
        cost = 0;
        var parameters = method.GetParameters();
        if (parameters.Length != arguments.Length)
        {
            return null;
        }

        var converted = new Expression[arguments.Length];
        for (var i = 0; i < arguments.Length; i++)
        {
            var parameterType = parameters[i].ParameterType;
            if (parameterType.IsByRef || arguments[i].IsByRef)
            {
                // Out parameters are passed through by reference and must have the exact type.
                if (!parameterType.IsByRef || !arguments[i].IsByRef || parameterType.GetElementType() != arguments[i].Type)
                {
                    return null;
                }

                converted[i] = arguments[i];
                continue;
            }

            converted[i] = Convert(arguments[i], parameterType, ref cost);
            if (converted[i] is null)
            {
                return null;
            }
        }

        var instance = method.IsStatic ? null : receiver.Type == method.DeclaringType ? (Expression)receiver : Expression.Convert(receiver, method.DeclaringType);
        Expression call = Expression.Call(instance, method, converted);
        if (returnType == typeof(void))
        {
            return Expression.Block(typeof(void), call);
        }

        return method.ReturnType == typeof(void) ? null : Convert(call, returnType, ref cost);
    }

    /// <summary>
    /// The expression that turns value into target, or null when the two cannot be converted. The
    /// cost counts conversions that are not exact, so that the closest overload can be chosen.
    /// </summary>
    private static Expression Convert(Expression value, Type target, ref int cost)
    {
        var source = value.Type;
        if (source == target)
        {
            return value;
        }

        var sourceWrapped = WrappedTypeOf(source);
        var targetWrapped = WrappedTypeOf(target);
        if (targetWrapped is not null && sourceWrapped is null)
        {
            return Wrap(value, target, targetWrapped, ref cost);
        }

        if (sourceWrapped is not null && targetWrapped is null)
        {
            return Unwrap(value, target, sourceWrapped, ref cost);
        }

        if (source.IsEnum && target.IsEnum && source.Name == target.Name)
        {
            return Expression.Convert(Expression.Convert(value, Enum.GetUnderlyingType(source)), target);
        }

        if (source.IsArray && target.IsArray)
        {
            return ConvertElements(value, nameof(ConvertArray), source.GetElementType(), target.GetElementType(), ref cost);
        }

        if (source.IsGenericType && target.IsGenericType)
        {
            var converted = ConvertGeneric(value, source, target, ref cost);
            if (converted is not null)
            {
                return converted;
            }
        }

        if (target.IsAssignableFrom(source))
        {
            cost++;
            return Expression.Convert(value, target);
        }

        return null;
    }

    private static Expression Wrap(Expression value, Type wrapper, Type wrappedType, ref int cost)
    {
        if (!wrappedType.IsAssignableFrom(value.Type) && !value.Type.IsAssignableFrom(wrappedType))
        {
            return null;
        }

        if (wrappedType != value.Type)
        {
            cost++;
        }

        var from = wrapper.GetMethods(BindingFlags.Public | BindingFlags.Static)
            .Where(method => method.Name == "From" && method.GetParameters().Length == 1)
            .OrderBy(method => method.GetParameters()[0].ParameterType.IsAssignableFrom(value.Type) ? 0 : 1)
            .FirstOrDefault();
        return from is null ? null : Expression.Call(from, Expression.Convert(value, from.GetParameters()[0].ParameterType));
    }

    private static Expression Unwrap(Expression value, Type target, Type wrappedType, ref int cost)
    {
        if (!target.IsAssignableFrom(wrappedType))
        {
            return null;
        }

        if (target != wrappedType)
        {
            cost++;
        }

        var instance = Expression.Property(Expression.Convert(value, typeof(IWrapper)), nameof(IWrapper.WrappedInstance));
        return Expression.Convert(instance, target);
    }

    private static Expression ConvertGeneric(Expression value, Type source, Type target, ref int cost)
    {
        var sourceDefinition = source.GetGenericTypeDefinition();
        var targetDefinition = target.GetGenericTypeDefinition();
        var sourceArguments = source.GetGenericArguments();
        var targetArguments = target.GetGenericArguments();
        if (sourceDefinition == typeof(ImmutableArray<>) && targetDefinition == typeof(ImmutableArray<>))
        {
            return ConvertElements(value, nameof(ConvertImmutableArray), sourceArguments[0], targetArguments[0], ref cost);
        }

        if (sourceDefinition == typeof(ImmutableDictionary<,>) && targetDefinition == typeof(ImmutableDictionary<,>) && sourceArguments[0] == targetArguments[0])
        {
            return ConvertElements(value, nameof(ConvertDictionary), sourceArguments[1], targetArguments[1], ref cost, sourceArguments[0]);
        }

        if (sourceDefinition == typeof(SeparatedSyntaxList<>) && targetDefinition == typeof(SeparatedSyntaxListWrapper<>)
            && WrappedTypeOf(targetArguments[0]) == sourceArguments[0])
        {
            return Expression.New(target.GetConstructors(BindingFlags.NonPublic | BindingFlags.Instance)[0], Expression.Convert(value, typeof(object)));
        }

        if (sourceDefinition == typeof(SeparatedSyntaxListWrapper<>) && targetDefinition == typeof(SeparatedSyntaxList<>)
            && WrappedTypeOf(sourceArguments[0]) == targetArguments[0])
        {
            var list = Expression.Field(value, nameof(SeparatedSyntaxListWrapper<object>.UnderlyingList));
            return Expression.Call(typeof(AccessorFactory).GetMethod(nameof(UnwrapList), BindingFlags.NonPublic | BindingFlags.Static).MakeGenericMethod(targetArguments[0]), list);
        }

        if (typeof(Delegate).IsAssignableFrom(source) && typeof(Delegate).IsAssignableFrom(target))
        {
            return ConvertCallback(value, target, ref cost);
        }

        return null;
    }

    /// <summary>
    /// A callback of the caller's type becomes one of the compiler's type: its arguments are
    /// converted back to the caller's types, and its result forward to the compiler's.
    /// </summary>
    private static Expression ConvertCallback(Expression value, Type target, ref int cost)
    {
        var sourceInvoke = value.Type.GetMethod("Invoke");
        var targetInvoke = target.GetMethod("Invoke");
        var sourceParameters = sourceInvoke.GetParameters();
        var targetParameters = targetInvoke.GetParameters().Select(parameter => Expression.Parameter(parameter.ParameterType, parameter.Name)).ToArray();
        if (sourceParameters.Length != targetParameters.Length)
        {
            return null;
        }

        var arguments = new Expression[targetParameters.Length];
        for (var i = 0; i < arguments.Length; i++)
        {
            arguments[i] = Convert(targetParameters[i], sourceParameters[i].ParameterType, ref cost);
            if (arguments[i] is null)
            {
                return null;
            }
        }

        Expression body = Expression.Invoke(value, arguments);
        body = targetInvoke.ReturnType == typeof(void)
            ? Expression.Block(typeof(void), body)
            : sourceInvoke.ReturnType == typeof(void) ? null : Convert(body, targetInvoke.ReturnType, ref cost);
        return body is null ? null : Expression.Lambda(target, body, targetParameters);
    }

    private static Expression ConvertElements(Expression value, string helper, Type sourceElement, Type targetElement, ref int cost, Type key = null)
    {
        var element = Expression.Parameter(sourceElement, "element");
        var convertedElement = Convert(element, targetElement, ref cost);
        if (convertedElement is null)
        {
            return null;
        }

        var elementConverter = Expression.Lambda(typeof(Func<,>).MakeGenericType(sourceElement, targetElement), convertedElement, element);
        var typeArguments = key is null ? new[] { sourceElement, targetElement } : [key, sourceElement, targetElement];
        var method = typeof(AccessorFactory).GetMethod(helper, BindingFlags.NonPublic | BindingFlags.Static).MakeGenericMethod(typeArguments);
        return Expression.Call(method, value, elementConverter);
    }

    private static TTarget[] ConvertArray<TSource, TTarget>(TSource[] source, Func<TSource, TTarget> convert) =>
        source is null ? null : Array.ConvertAll(source, new Converter<TSource, TTarget>(convert));

    /// <summary>
    /// A default array stays default rather than becoming empty.
    /// </summary>
    private static ImmutableArray<TTarget> ConvertImmutableArray<TSource, TTarget>(ImmutableArray<TSource> source, Func<TSource, TTarget> convert) =>
        source.IsDefault ? default : ImmutableArray.CreateRange(source, convert);

    private static ImmutableDictionary<TKey, TTarget> ConvertDictionary<TKey, TSource, TTarget>(ImmutableDictionary<TKey, TSource> source, Func<TSource, TTarget> convert) =>
        source?.ToImmutableDictionary(pair => pair.Key, pair => convert(pair.Value), source.KeyComparer);

    /// <summary>
    /// Returns the list the wrapper was made from, separators included.
    /// </summary>
    private static SeparatedSyntaxList<TNode> UnwrapList<TNode>(object list)
        where TNode : SyntaxNode =>
        list is null ? default : (SeparatedSyntaxList<TNode>)list;

    /// <summary>
    /// The type a wrapper struct stands for, read from its WrappedType field; null for any other
    /// type, and for a wrapper whose type the running compiler lacks.
    /// </summary>
    private static Type WrappedTypeOf(Type type) =>
        type.IsValueType && typeof(IWrapper).IsAssignableFrom(type)
            ? type.GetField("WrappedType", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static)?.GetValue(null) as Type
            : null;
}
