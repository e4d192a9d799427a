/*
 * Action component 7 ticks the Destroy action with no parameters. It is the last child, so its
 * Success completes the sequence.
 */
using Behave.Runtime;

	public partial class BTBehaviourLibraryT11
	{
		#region Component 7 Action
		bool rst7 = false;
		BehaveResult Tick7(Tree sender)
		{
			rst7 = true;
			// assign active component
			SetActiveComponent(7);
			
			switch(sender.TickAgent((int)BLBehaviourLibrary.ActionType.Destroy, init7, sender, string.Empty, 0))
			{
			// After this Success, Tick0 raises idx0 to 7 and resets the whole sequence.
			case BehaveResult.Success:
				// remember last used action/decorator
				sender.LastTickedAction = (int)BLBehaviourLibrary.ActionType.Destroy;
				init7 = false;
				Reset7(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				// remember last used action/decorator
				sender.LastTickedAction = (int)BLBehaviourLibrary.ActionType.Destroy;
				init7 = false;
				Reset7(sender);
				return BehaveResult.Failure;
			default:
				// remember last used action/decorator
				sender.LastTickedAction = (int)BLBehaviourLibrary.ActionType.Destroy;
				init7 = false;
				return BehaveResult.Running;
			}
		}
		void Reset7(Tree sender)
		{
			// Nothing to undo unless Tick7 has run since the last reset.
			if (!rst7) return;
			init7	= true;
			sender.ResetAgent((int)BLBehaviourLibrary.ActionType.Destroy, sender, string.Empty, 0);
			rst7 = false;
		}
		#endregion
	}
