/*
 * Prints where the assembly named by args[0] loads from, then what the delegate built from the
 * pointer in args[1] returns.
 */
using System;
using System.Reflection;
using ObriLia;
using ObriLia.MSAL;

ManagedDeps.Setup();
Console.WriteLine(Assembly.Load(args[0]).Location);
unsafe
{
    Console.WriteLine(GetWindowHandler.NewDelegate((HWND__*)nint.Parse(args[1]))());
}
