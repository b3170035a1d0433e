namespace FastReflection
{
    /// <summary>
    ///  Representation of a method.
    /// </summary>
    /// <param name="target">Instance that will invoke the method. Null to static methods.</param>
    /// <param name="args">Method's parameters to invoke the method.</param>
    public delegate object MethodHandler(object target, params object[] args);
}
