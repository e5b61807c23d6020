// Stand-in for ReactiveUI.WPF's builder step: hands on to ReactiveUI 26 and runs its main-thread scheduler on the WPF dispatcher.
using System;
using System.Windows;
using System.Windows.Threading;
using ReactiveUI.Builder;
using ReactiveUI.Primitives.Concurrency;
using Splat.Builder;

/// <summary>
/// In the global namespace, so that App finds WithWpf without a using directive.
/// </summary>
public static class WpfAppBuilderExtensions
{
    /// <summary>
    /// Sets ReactiveUI's main-thread scheduler (RxSchedulers.MainThreadScheduler) to the
    /// dispatcher of the WPF application, so ObserveOn(RxSchedulers.MainThreadScheduler) and
    /// ReactiveCommand notifications come back on the UI thread.
    /// </summary>
    public static IReactiveUIBuilder WithWpf(this IAppBuilder builder)
    {
        if (builder is not IReactiveUIBuilder reactiveUIBuilder)
            throw new ArgumentException("WithWpf needs the builder of RxAppBuilder.CreateReactiveUIBuilder().", nameof(builder));
        var dispatcher = Application.Current?.Dispatcher ?? Dispatcher.CurrentDispatcher;
        var mainThreadScheduler = new SynchronizationContextSequencer(new DispatcherSynchronizationContext(dispatcher));
        return reactiveUIBuilder.WithMainThreadScheduler(mainThreadScheduler, true);
    }
}
