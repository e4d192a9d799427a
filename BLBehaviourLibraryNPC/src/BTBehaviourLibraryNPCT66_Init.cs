/*
 * Creates the three subtree instances this tree ticks and sets the tree up for an agent,
 * optionally binding handlers from that agent through ReflectForwards.
 */
using Behave.Runtime;

public partial class BTBehaviourLibraryNPCT66 : Tree
{
	bool init;
	BTBehaviourLibraryNPCT72 ref2 = new BTBehaviourLibraryNPCT72 ();
	bool init1 = true;
	bool init3 = true;
	bool init5 = true;
	BTBehaviourLibraryNPCT68 ref6 = new BTBehaviourLibraryNPCT68 ();
	bool init7 = true;
	BTBehaviourLibraryNPCT70 ref8 = new BTBehaviourLibraryNPCT70 ();

	internal BTBehaviourLibraryNPCT66 (Behave.Runtime.IAgent agent, bool reflectAgent)
	{
		Core.Init ();
		base.Init (agent);
		if (reflectAgent) ReflectForwards (agent);
	} // BTBehaviourLibraryNPCT66

	/// <summary>
	/// The one-argument form always reflects the agent.
	/// </summary>
	internal BTBehaviourLibraryNPCT66 (Behave.Runtime.IAgent agent) : this (agent, true) {}
}
