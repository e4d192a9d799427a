/*
 * Root sequence: ticks one of seven action components per call, in fixed order, and succeeds only
 * after the seventh succeeds. idx0 keeps the position between ticks.
 */
using Behave.Runtime;

	public partial class BTBehaviourLibraryT11
	{
		#region Component 0 Sequence
		/// <summary>
		/// Position of the next child; a value of 7 or more means the sequence has finished.
		/// </summary>
		int idx0;
		bool rst0 = false;
		BehaveResult Tick0(Tree sender)
		{
			rst0 = true;
			// assign active component
			SetActiveComponent(0);
			// evaluate current element
			BehaveResult result;
			switch (idx0)
			{
			case 0: result = Tick1(sender); break;
			case 1: result = Tick2(sender); break;
			case 2: result = Tick3(sender); break;
			case 3: result = Tick4(sender); break;
			case 4: result = Tick5(sender); break;
			case 5: result = Tick6(sender); break;
			case 6: result = Tick7(sender); break;
			default: Reset0(sender); return BehaveResult.Success;
			}
			// evaluate result of current element
			switch(result)
			{
			case BehaveResult.Success:
				idx0 += 1;
				// Example: Tick4 (idx0 3) succeeds, so idx0 becomes 4 and Running is returned, and
				// Tick5 runs on the next tick.
				if (idx0 >= 7)
				{
					Reset0(sender);
					return BehaveResult.Success;
				}
				else
				{
					return BehaveResult.Running;
				}
			case BehaveResult.Failure:
				Reset0(sender);
				return BehaveResult.Failure;
			default:
				return BehaveResult.Running;
			}
		}
		void Reset0(Tree sender)
		{
			// rst0 is false unless Tick0 ran since the last reset, which keeps repeated resets
			// cheap.
			if (!rst0) return;
			idx0 = 0;
			Reset1(sender);
			Reset2(sender);
			Reset3(sender);
			Reset4(sender);
			Reset5(sender);
			Reset6(sender);
			Reset7(sender);
			rst0 = false;
		}
		#endregion
	}
