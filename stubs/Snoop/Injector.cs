// Stand-in for Snoop's Injector: no package registry serves Snoop. The real one runs the method
// inside the process that owns the window, which takes native code loaded into that process; this
// plain stand-in calls the public static method in this process instead.
using System;
using System.Reflection;

namespace Snoop
{
    public static class Injector
    {
        public static void Launch(IntPtr windowHandle, Assembly assembly, string className, string methodName)
        {
            MethodInfo method = assembly.GetType(className).GetMethod(methodName, BindingFlags.Public | BindingFlags.Static);
            method.Invoke(null, null);
        }
    }
}
