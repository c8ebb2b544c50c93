/*
 * Marker attribute that takes a type; its constructor keeps nothing.
 */
using System;

public sealed class MonoPInvokeCallbackAttribute : Attribute
{
    public MonoPInvokeCallbackAttribute(Type type)
    {
    }
}
