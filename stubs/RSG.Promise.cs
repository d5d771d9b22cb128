// Stand-in for RSG.Promise (promise library): settles synchronously, handlers on a settled promise run at once.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace RSG {
	public enum PromiseState { Pending, Resolved, Rejected }

	public class Promise {
		public PromiseState CurState { get; private set; }
		Exception error;
		List<Action> handlers = new List<Action>();

		public void Resolve() { Settle(PromiseState.Resolved, null); }

		public void Reject(Exception e) { Settle(PromiseState.Rejected, e); }

		void Settle(PromiseState s, Exception e) {
			// Settling a second time throws InvalidOperationException here, whereas RSG throws its
			// own PromiseStateException.
			if (CurState != PromiseState.Pending) throw new InvalidOperationException("Promise already " + CurState);
			CurState = s;
			error = e;
			var hs = handlers;
			handlers = null;
			foreach (var h in hs) h();
		}

		void On(Action h) {
			if (CurState == PromiseState.Pending) handlers.Add(h); else h();
		}

		public Promise Then(Action onResolved, Action<Exception> onRejected = null) {
			var p = new Promise();
			On(() => {
				if (CurState == PromiseState.Rejected && onRejected == null) {
					p.Reject(error);
					return;
				}
				try {
					if (CurState == PromiseState.Resolved) onResolved(); else onRejected(error);
				} catch (Exception e) {
					Debug.LogError(e);
					p.Reject(e);
					return;
				}
				p.Resolve();
			});
			return p;
		}

		public void Done(Action onResolved) {
			On(() => {
				// A rejection is dropped silently and a handler's exception is only logged; RSG's
				// Done reports both through Promise.UnhandledException.
				if (CurState != PromiseState.Resolved) return;
				try { onResolved(); } catch (Exception e) { Debug.LogError(e); }
			});
		}
	}

	public class Promise<T> {
		readonly Promise p = new Promise();
		T value;

		public PromiseState CurState { get { return p.CurState; } }

		public void Resolve(T v) {
			if (p.CurState == PromiseState.Pending) value = v;
			p.Resolve();
		}

		public void Reject(Exception e) { p.Reject(e); }

		public Promise Then(Action<T> onResolved, Action<Exception> onRejected = null) {
			return p.Then(() => onResolved(value), onRejected);
		}

		public void Done(Action<T> onResolved) { p.Done(() => onResolved(value)); }
	}
}
