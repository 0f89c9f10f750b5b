namespace ZaldeLio
{
    /// <summary>
    /// Selects the kind of multi-interface routing manager to use.
    /// </summary>
    public enum MultiInterfaceRoutingManagerType 
    { 
        Type1,
        Type2
    }
}
