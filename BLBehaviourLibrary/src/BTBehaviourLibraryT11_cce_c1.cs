/*
 * Action component 1 ticks the Stop action through sender.TickAgent with an empty string and 0.
 * init1 is true only on the first tick since its last reset.
 */
using Behave.Runtime;

	public partial class BTBehaviourLibraryT11
	{
		#region Component 1 Action
		bool rst1 = false;
		BehaveResult Tick1(Tree sender)
		{
			rst1 = true;
			// assign active component
			SetActiveComponent(1);
			
			switch(sender.TickAgent((int)BLBehaviourLibrary.ActionType.Stop, init1, sender, string.Empty, 0))
			{
			case BehaveResult.Success:
				// remember last used action/decorator
				sender.LastTickedAction = (int)BLBehaviourLibrary.ActionType.Stop;
				init1 = false;
				Reset1(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				// remember last used action/decorator
				sender.LastTickedAction = (int)BLBehaviourLibrary.ActionType.Stop;
				init1 = false;
				Reset1(sender);
				return BehaveResult.Failure;
			// Running keeps the action live: init1 stays false and no reset happens, so the next
			// tick continues without init.
			default:
				// remember last used action/decorator
				sender.LastTickedAction = (int)BLBehaviourLibrary.ActionType.Stop;
				init1 = false;
				return BehaveResult.Running;
			}
		}
		void Reset1(Tree sender)
		{
			// Skipped unless Tick1 ran since the last reset, and restores init1 so the next run
			// starts with init.
			if (!rst1) return;
			init1	= true;
			sender.ResetAgent((int)BLBehaviourLibrary.ActionType.Stop, sender, string.Empty, 0);
			rst1 = false;
		}
		#endregion
	}
