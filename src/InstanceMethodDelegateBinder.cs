/*
 * Binds delegates that run a constructor on an instance the caller already holds.
 * CreateInstanceMethodDelegates resolves a delegate type and a constructor from the first module
 * of the executing assembly. It emits a void DynamicMethod that takes the instance by reference,
 * followed by the constructor's parameters, and calls the constructor with call instead of newobj.
 * The delegate is stored in each static non-public field of the delegate type, and every token is
 * resolved against the module handle the static constructor captures.
 */
using System;
using System.Reflection;
using System.Reflection.Emit;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;

namespace App
{
    internal sealed class InstanceMethodDelegateBinder
    {
        /// <summary>
        /// All three tokens are resolved against this handle, so they must belong to that first
        /// module.
        /// </summary>
        private static readonly ModuleHandle moduleHandle;

        static InstanceMethodDelegateBinder()
        {
            if (Type.GetTypeFromHandle(typeof(InstanceMethodDelegateBinder).TypeHandle) != null)
            {
                InstanceMethodDelegateBinder.moduleHandle = Assembly.GetExecutingAssembly().GetModules()[0].ModuleHandle;
            }
        }

        public InstanceMethodDelegateBinder()
        {
        }

        public static void CreateInstanceMethodDelegates(int delegateTypeToken, int methodToken, int declaringTypeToken)
        {
            Type type;
            ConstructorInfo constructorInfo;
            try
            {
                type = Type.GetTypeFromHandle(moduleHandle.ResolveTypeHandle(delegateTypeToken));
                // Any other value supplies the declaring type as the generic context for
                // resolution. This value resolves the method token alone.
                if (declaringTypeToken != 16777215)
                {
                    MethodBase methodFromHandle = MethodBase.GetMethodFromHandle(moduleHandle.ResolveMethodHandle(methodToken), moduleHandle.ResolveTypeHandle(declaringTypeToken));
                    constructorInfo = (ConstructorInfo)methodFromHandle;
                }
                else
                {
                    MethodBase methodFromHandle2 = MethodBase.GetMethodFromHandle(moduleHandle.ResolveMethodHandle(methodToken));
                    constructorInfo = (ConstructorInfo)methodFromHandle2;
                }
            }
            catch (global::System.Exception)
            {
                // Resolution errors propagate, including an invalid cast when the token is not a
                // constructor. Per-field errors below do not.
                throw;
            }
            FieldInfo[] fields = type.GetFields(BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.GetField);
            int num = 0;
            while (num < fields.Length)
            {
                FieldInfo fieldInfo = fields[num];
                try
                {
                    ParameterInfo[] parameters = constructorInfo.GetParameters();
                    // The extra slot holds the target instance. For example, a constructor (int,
                    // string) on type T gives num2 = 3 and parameter types [T&, int, string], and
                    // emits ldarg.0, ldarg.1, ldarg.2.
                    int num2 = parameters.Length + 1;
                    Type[] array = new Type[num2];
                    // The instance is passed by reference, so the constructor writes into the
                    // caller's storage, value-type storage included.
                    array[0] = constructorInfo.DeclaringType.MakeByRefType();
                    for (int i = 1; i < num2; i++)
                    {
                        array[i] = parameters[i - 1].ParameterType;
                    }
                    // A null return type makes the method void, and ownership by the delegate type
                    // with skipped visibility checks allows non-public constructors.
                    DynamicMethod dynamicMethod = new DynamicMethod(string.Empty, null, array, type, true);
                    ILGenerator iLGenerator = dynamicMethod.GetILGenerator();
                    if (num2 > 0)
                    {
                        iLGenerator.Emit(OpCodes.Ldarg_0);
                    }
                    if (num2 > 1)
                    {
                        iLGenerator.Emit(OpCodes.Ldarg_1);
                    }
                    if (num2 > 2)
                    {
                        iLGenerator.Emit(OpCodes.Ldarg_2);
                    }
                    if (num2 > 3)
                    {
                        iLGenerator.Emit(OpCodes.Ldarg_3);
                    }
                    if (num2 > 4)
                    {
                        for (int j = 4; j < num2; j++)
                        {
                            iLGenerator.Emit(OpCodes.Ldarg_S, (byte)j);
                        }
                    }
                    // Using call runs the constructor as an ordinary instance method on the loaded
                    // reference, so no new object is allocated.
                    iLGenerator.Emit(OpCodes.Call, constructorInfo);
                    iLGenerator.Emit(OpCodes.Ret);
                    // If the delegate type's signature does not match the by-ref instance plus the
                    // constructor parameters with a void return, this throws and the field is left
                    // unset.
                    Delegate value = dynamicMethod.CreateDelegate(type);
                    fieldInfo.SetValue(null, value);
                }
                catch (global::System.Exception)
                {
                }
                // An error on one field is swallowed and the remaining fields are still processed.
                num++;
            }
        }
    }
}
