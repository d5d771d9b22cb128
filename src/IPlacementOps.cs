/*
 * One ad placement's operations: init, load, readiness checks, and show with callbacks.
 */
using System;

public interface IPlacementOps {
	void Init(Placement p);
	void LoadContent();
	bool Loaded();
	void ShowContent(Action shown, Action dismissed);
	bool IsReady();
}
