/*
 * Runs a delegate on the thread that owns a WPF object and calls it directly when the caller is
 * already on that thread.
 */
using System.Windows.Threading;

namespace SellaVan.Common.Extenders {
	public static class DispatcherExtender {
		public static void Dispatch(this DispatcherObject source, System.Delegate @method, params object[] args) {
			// On the owner thread the delegate runs inline through DynamicInvoke; from any other
			// thread, Dispatcher.Invoke blocks the caller until the owner thread has run it.
			if (source.CheckAccess()) {
				@method.DynamicInvoke(args);
				return;
			}
			source.Dispatcher.Invoke(@method, args);
		}
	}
}
