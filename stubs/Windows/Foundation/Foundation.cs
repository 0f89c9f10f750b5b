// Stand-in for the Windows Runtime type Windows.Foundation.IAsyncOperation (not on Mono): an operation over a Task.
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

namespace Windows.Foundation
{
    public interface IAsyncOperation<TResult>
    {
        TResult GetResults();
        TaskAwaiter<TResult> GetAwaiter();
    }

    internal class AsyncOperation<TResult> : IAsyncOperation<TResult>
    {
        private readonly Task<TResult> _task;
        internal AsyncOperation(Task<TResult> task) { _task = task; }
        public TResult GetResults() => _task.Result;
        public TaskAwaiter<TResult> GetAwaiter() => _task.GetAwaiter();
    }
}
