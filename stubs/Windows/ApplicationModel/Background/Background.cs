// Stand-in for the Windows Runtime namespace Windows.ApplicationModel.Background (not on Mono): the callers only import it.
namespace Windows.ApplicationModel.Background
{
    internal static class NamespaceHolder { }
}
