using System;
using System.Threading.Tasks;

namespace zendedor.Controls.Internal
{
    /// <summary>
    /// Helpers for what .NET 8 offers beyond the older frameworks.
    /// </summary>
    internal static class Net8Utils
    {
        /// <summary>
        /// Disposes asynchronously where the object supports it, else synchronously.
        /// </summary>
        public static async Task DisposeAsync(IDisposable disposable)
        {
            if (disposable is IAsyncDisposable asyncDisposable)
            {
                await asyncDisposable.DisposeAsync();
            }
            else
            {
                disposable?.Dispose();
            }
        }
    }
}
