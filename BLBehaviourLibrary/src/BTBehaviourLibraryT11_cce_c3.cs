/*
 * Action component 3 ticks the DieEffect action with no parameters. It passes init3 to request the
 * init step on its first tick after a reset.
 */
using Behave.Runtime;

	public partial class BTBehaviourLibraryT11
	{
		#region Component 3 Action
		bool rst3 = false;
		BehaveResult Tick3(Tree sender)
		{
			rst3 = true;
			// assign active component
			SetActiveComponent(3);
			
			switch(sender.TickAgent((int)BLBehaviourLibrary.ActionType.DieEffect, init3, sender, string.Empty, 0))
			{
			case BehaveResult.Success:
				// remember last used action/decorator
				sender.LastTickedAction = (int)BLBehaviourLibrary.ActionType.DieEffect;
				init3 = false;
				Reset3(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				// remember last used action/decorator
				sender.LastTickedAction = (int)BLBehaviourLibrary.ActionType.DieEffect;
				init3 = false;
				Reset3(sender);
				return BehaveResult.Failure;
			// Running leaves init3 false and skips the reset, so the next tick continues the same
			// action.
			default:
				// remember last used action/decorator
				sender.LastTickedAction = (int)BLBehaviourLibrary.ActionType.DieEffect;
				init3 = false;
				return BehaveResult.Running;
			}
		}
		void Reset3(Tree sender)
		{
			// Guard against resetting an action that has not been ticked since its last reset.
			if (!rst3) return;
			init3	= true;
			sender.ResetAgent((int)BLBehaviourLibrary.ActionType.DieEffect, sender, string.Empty, 0);
			rst3 = false;
		}
		#endregion
	}
