/*
 * Attribute with one Type constructor argument, which it does not keep.
 */
using System;
public sealed class MonoPInvokeCallbackAttribute : Attribute
{
  public MonoPInvokeCallbackAttribute(Type type) { }
}
