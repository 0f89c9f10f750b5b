// Stand-in for the Windows Runtime type Windows.Foundation.IAsyncOperation (not on Mono): the callers only keep the
// operation, so it carries nothing.
namespace Windows.Foundation
{
    public interface IAsyncOperation<TResult> { }

    internal class AsyncOperation<TResult> : IAsyncOperation<TResult> { }
}
