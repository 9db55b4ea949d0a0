/*
 * Builds delegates that construct objects from metadata tokens. CreateConstructorDelegates
 * resolves a delegate type and a constructor in the first module of the executing assembly. It
 * then emits a DynamicMethod with the constructor's parameters that returns the new object through
 * newobj, and stores the resulting delegate in each static non-public field of the delegate type.
 * The static constructor captures the module handle before any token is resolved.
 */
using System;
using System.Reflection;
using System.Reflection.Emit;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;

namespace App
{
    internal sealed class ConstructorDelegateBinder
    {
        /// <summary>
        /// Every token passed in is resolved against this handle, so all three tokens must come
        /// from the first module of the executing assembly.
        /// </summary>
        private static readonly ModuleHandle moduleHandle;

        static ConstructorDelegateBinder()
        {
            if (Type.GetTypeFromHandle(typeof(ConstructorDelegateBinder).TypeHandle) != null)
            {
                ConstructorDelegateBinder.moduleHandle = Assembly.GetExecutingAssembly().GetModules()[0].ModuleHandle;
            }
        }

        public ConstructorDelegateBinder()
        {
        }

        public static void CreateConstructorDelegates(int delegateTypeToken, int methodToken, int declaringTypeToken)
        {
            Type type;
            ConstructorInfo constructorInfo;
            try
            {
                type = Type.GetTypeFromHandle(moduleHandle.ResolveTypeHandle(delegateTypeToken));
                // Any other value is resolved as the declaring type and passed as the context for
                // resolving the method. This value skips that and resolves the constructor from
                // its own token alone.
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
                // Resolution failures reach the caller, including an invalid cast when the token
                // is not a constructor. Failures for each field below are swallowed instead.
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
                    int num2 = parameters.Length;
                    Type[] array = new Type[num2];
                    for (int i = 0; i < num2; i++)
                    {
                        array[i] = parameters[i].ParameterType;
                    }
                    // The delegate type owns the dynamic method, and visibility checks are
                    // skipped, so non-public constructors can be called. The return type is the
                    // constructed type.
                    DynamicMethod dynamicMethod = new DynamicMethod(string.Empty, constructorInfo.DeclaringType, array, type, true);
                    ILGenerator iLGenerator = dynamicMethod.GetILGenerator();
                    // Arguments are pushed in order, with short opcodes for the first four. For
                    // example, six parameters emit ldarg.0 to ldarg.3, then ldarg.s 4 and ldarg.s
                    // 5.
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
                    iLGenerator.Emit(OpCodes.Newobj, constructorInfo);
                    iLGenerator.Emit(OpCodes.Ret);
                    // The delegate type's signature must match the constructor's parameters and
                    // return its declaring type, or CreateDelegate throws and this field stays
                    // unset.
                    Delegate value = dynamicMethod.CreateDelegate(type);
                    fieldInfo.SetValue(null, value);
                }
                catch (global::System.Exception)
                {
                }
                // A failure leaves only the current field unset, and the loop moves on to the next
                // one.
                num++;
            }
        }
    }
}
