/*
 * Lets a derived class stand in for a service already registered with a designer host under
 * TService and later put the original back. Undo and Dispose restore the original instance, and
 * Dispose does this at most once.
 */
using System;
using System.ComponentModel.Design;

namespace DevExpress.XtraReports.Design {
	public interface IReplaceableService : IDisposable {
		Type OriginalServiceType { get; }
		void UndoReplace();
	}
	public abstract class ReplaceableService<TService> : IReplaceableService {
		readonly TService originalService;
		readonly IDesignerHost designerHost;
		bool isDisposed = false;
		protected TService OriginalService { get { return originalService; } }
		protected IDesignerHost DesignerHost { get { return designerHost; } }
		protected ReplaceableService(TService originalService, IDesignerHost designerHost) {
			// The check uses GetType(), so the derived class, not the argument, must implement
			// TService, because it is registered under that type. Otherwise an ArgumentException
			// is thrown.
			if(!OriginalServiceType.IsAssignableFrom(GetType()))
				throw new ArgumentException("originalService");
			this.originalService = originalService;
			this.designerHost = designerHost;
		}
		#region IReplaceableService Members
		public Type OriginalServiceType { get { return typeof(TService); } }
		void IReplaceableService.UndoReplace() {
			// The original is restored only while the host still returns this instance, so a
			// service registered over it later is left in place.
			if(designerHost.GetService(OriginalServiceType) == this) {
				designerHost.RemoveService(OriginalServiceType);
				designerHost.AddService(OriginalServiceType, originalService);
			}
		}
		#endregion
		#region IDisposable Members
		public void Dispose() {
			if(isDisposed)
				return;
			((IReplaceableService)this).UndoReplace();
			isDisposed = true;
		}
		#endregion
	}
}
