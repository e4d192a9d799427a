/*
 * Action component 6 ticks the Wait action, passing 4 as the float parameter to both TickAgent and
 * ResetAgent.
 */
using Behave.Runtime;

	public partial class BTBehaviourLibraryT11
	{
		#region Component 6 Action
		bool rst6 = false;
		BehaveResult Tick6(Tree sender)
		{
			rst6 = true;
			// assign active component
			SetActiveComponent(6);
			
			switch(sender.TickAgent((int)BLBehaviourLibrary.ActionType.Wait, init6, sender, string.Empty, 4))
			{
			case BehaveResult.Success:
				// remember last used action/decorator
				sender.LastTickedAction = (int)BLBehaviourLibrary.ActionType.Wait;
				init6 = false;
				Reset6(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				// remember last used action/decorator
				sender.LastTickedAction = (int)BLBehaviourLibrary.ActionType.Wait;
				init6 = false;
				Reset6(sender);
				return BehaveResult.Failure;
			// Running keeps init6 false, so the Wait action is not initialised again while it
			// stays running.
			default:
				// remember last used action/decorator
				sender.LastTickedAction = (int)BLBehaviourLibrary.ActionType.Wait;
				init6 = false;
				return BehaveResult.Running;
			}
		}
		void Reset6(Tree sender)
		{
			// Resetting restores init6, so the next run of the Wait action goes through init
			// again.
			if (!rst6) return;
			init6	= true;
			sender.ResetAgent((int)BLBehaviourLibrary.ActionType.Wait, sender, string.Empty, 4);
			rst6 = false;
		}
		#endregion
	}
